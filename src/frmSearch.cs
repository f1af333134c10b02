/*
 * A search prompt whose box starts with the text given to the constructor; Enter and Esc press OK
 * and Cancel, which set the form's DialogResult.
 */
namespace Comtest_RS232
{
  using System.Windows.Forms;

  /// <summary>
  /// Asks for the text to search for in the received data; OK (Enter) and Cancel (Esc) close it.
  /// </summary>
  public class frmSearch : Form
  {
    #region Private Fields

    private TextBox tbFind;
    private Button btnOk;
    private Button btnCancel;

    #endregion Private Fields

    #region Public Constructors

    public frmSearch(string find)
    {
      this.InitializeComponent();
      this.tbFind.Text = find;
    }

    #endregion Public Constructors

    #region Public Properties

    /// <summary>
    /// Returns the box's current text, whichever button closed the form.
    /// </summary>
    public string Find
    {
      get { return this.tbFind.Text; }
    }

    #endregion Public Properties

    #region Private Methods

    private void InitializeComponent()
    {
      this.tbFind = new System.Windows.Forms.TextBox();
      this.btnOk = new System.Windows.Forms.Button();
      this.btnCancel = new System.Windows.Forms.Button();
      this.SuspendLayout();
      //
      // tbFind
      //
      this.tbFind.Location = new System.Drawing.Point(12, 12);
      this.tbFind.Name = "tbFind";
      this.tbFind.Size = new System.Drawing.Size(260, 20);
      this.tbFind.TabIndex = 0;
      //
      // btnOk
      //
      this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.btnOk.Location = new System.Drawing.Point(116, 38);
      this.btnOk.Name = "btnOk";
      this.btnOk.Size = new System.Drawing.Size(75, 23);
      this.btnOk.TabIndex = 1;
      this.btnOk.Text = "OK";
      this.btnOk.UseVisualStyleBackColor = true;
      //
      // btnCancel
      //
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.Location = new System.Drawing.Point(197, 38);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(75, 23);
      this.btnCancel.TabIndex = 2;
      this.btnCancel.Text = "Cancel";
      this.btnCancel.UseVisualStyleBackColor = true;
      //
      // frmSearch
      //
      this.AcceptButton = this.btnOk;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btnCancel;
      this.ClientSize = new System.Drawing.Size(284, 73);
      this.Controls.Add(this.btnCancel);
      this.Controls.Add(this.btnOk);
      this.Controls.Add(this.tbFind);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "frmSearch";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Search";
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion Private Methods
  }
}
