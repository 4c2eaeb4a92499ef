/*
 * Adds two helpers over the group box's direct children, not controls nested deeper. Clear empties
 * text boxes and asks custom labels and picture boxes to clear themselves. GetControls lists the
 * children of one type in tab order.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace CommonControlsLib.Controls {
	/// <summary>
	/// 子コントロールをまとめて扱うグループボックス
	/// </summary>
	public class CustomGroupBox : GroupBox {
		/// <summary>
		/// 子コントロールをクリアします。
		/// </summary>
		public void Clear() {
			foreach (Control control in this.Controls) {
				// CustomTextBox derives from TextBox, so it is always emptied here, whatever its
				// settings.
				if (control is TextBox) {
					control.Text = "";
				}
				else if (control is CustomLabel) {
					((CustomLabel)control).Clear();
				}
				else if (control is CustomPictureBox) {
					((CustomPictureBox)control).Clear();
				}
			}
		}

		/// <summary>
		/// T 型の子コントロールをタブ順に返します。
		/// </summary>
		public List<T> GetControls<T>() where T : Control {
			return this.Controls.OfType<T>().OrderBy(control => control.TabIndex).ToList();
		}
	}
}
