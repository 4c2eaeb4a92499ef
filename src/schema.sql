-- ログイン画面が読むテーブル
CREATE TABLE IF NOT EXISTS 社員マスター (
	社員ID integer PRIMARY KEY,
	氏名 varchar(30) NOT NULL
);

CREATE TABLE IF NOT EXISTS 社員情報マスター (
	社員ID integer PRIMARY KEY REFERENCES 社員マスター (社員ID),
	ログインパスワード varchar(10) NOT NULL
);
