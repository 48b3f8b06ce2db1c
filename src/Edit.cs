/*
 * Shows one operation, stored as a single line of tagged fields, in a text box with one field per
 * line, and writes the edited result back into the owning Form1. The constructor fills the box
 * through convertToEdit. Saving joins the lines, parses them into a new operacja and replaces the
 * selected entry in Form1's operation list and list box. The cancel button, Escape and saving all
 * close the form.
 */
using System;
using System.Windows.Forms;

namespace auctionfinder
{
    public class Edit : Form
    {
        public Form1 f1;
        public About about;
        public functions Functions;
        
        public string line;

        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.Button uiButton8;
        private System.Windows.Forms.Button uiButton2;
        private System.ComponentModel.Container components = null;

        public Edit(Form1 f1, string line, About about)
        {
            InitializeComponent();
            this.line = line;
            this.about = about;
            this.f1 = f1;

            convertToEdit(line);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Puts each tagged field on its own line, ending at its closing tag.
        /// "&lt;a&gt;1&lt;/a&gt;&lt;b&gt;2&lt;/b&gt;" becomes
        /// "&lt;a&gt;1&lt;/a&gt;\n&lt;b&gt;2&lt;/b&gt;\n". Text after the last closing tag is not
        /// shown; a "&lt;/" with no "&gt;" after it takes the rest of the text as its line.
        /// </summary>
        public void convertToEdit(string txt)
        {
            int start = 0;
            
        while (txt.IndexOf("</", start) > 0)
            {
                int closeTagStart = txt.IndexOf("</", start);
                int closeTagEnd = txt.IndexOf(">", closeTagStart);
                if (closeTagEnd < 0) closeTagEnd = txt.Length - 1;
                richTextBox1.AppendText(txt.Substring(start, closeTagEnd + 1 - start) + "\n");

                // Moving start past the '>' makes the next search begin after this field; when the
                // end was set to the last character, start becomes the text length, the next
                // search finds nothing and the loop ends.
                start = closeTagEnd + 1;
            }
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Edit));
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.uiButton8 = new System.Windows.Forms.Button();
            this.uiButton2 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // richTextBox1
            // 
            this.richTextBox1.Font = new System.Drawing.Font("Lucida Console", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.richTextBox1.Location = new System.Drawing.Point(12, 21);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new System.Drawing.Size(828, 250);
            this.richTextBox1.TabIndex = 0;
            this.richTextBox1.Text = "";
            this.richTextBox1.WordWrap = false;
            this.richTextBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.richTextBox1_KeyPress);
            // 
            // uiButton8
            // 
            this.uiButton8.Image = resource.Delete16;
            this.uiButton8.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiButton8.Location = new System.Drawing.Point(12, 292);
            this.uiButton8.Name = "uiButton8";
            this.uiButton8.Size = new System.Drawing.Size(128, 28);
            this.uiButton8.TabIndex = 20;
            this.uiButton8.Text = "anuluj zmiany";
            this.uiButton8.Click += new System.EventHandler(this.uiButton8_Click);
            // 
            // uiButton2
            // 
            this.uiButton2.Image = resource.Save16;
            this.uiButton2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiButton2.Location = new System.Drawing.Point(712, 292);
            this.uiButton2.Name = "uiButton2";
            this.uiButton2.Size = new System.Drawing.Size(128, 28);
            this.uiButton2.TabIndex = 20;
            this.uiButton2.Text = "zapisz zmiany";
            this.uiButton2.Click += new System.EventHandler(this.uiButton2_Click);
            // 
            // Edit
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(852, 340);
            this.Controls.Add(this.uiButton8);
            this.Controls.Add(this.uiButton2);
            this.Controls.Add(this.richTextBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Edit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Edycja operacji";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.Edit_Load);
            this.ResumeLayout(false);
        }

        private void uiButton8_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void uiButton2_Click(object sender, EventArgs e)
        {
            string taskLine = "";

            // Empty lines, such as the one after the newline that convertToEdit ends every line
            // with, are skipped. Lines are joined back with no separator.
            for (int i = 0; i < richTextBox1.Lines.Length; i++)
            {
                if(richTextBox1.Lines[i]!="")
                taskLine += richTextBox1.Lines[i];
            }

            operacja o = new operacja(taskLine);

            // Both the operation array and the list box are written at listBox1.SelectedIndex, so
            // the entry replaced is whichever item is selected in Form1 at the moment of saving.
            f1._OPERACJE_[f1.listBox1.SelectedIndex] = o;
            f1.listBox1.Items[f1.listBox1.SelectedIndex] = o.getEtykieta();
            this.Close();
        }

        /// <summary>
        /// Escape closes without saving.
        /// </summary>
        private void richTextBox1_KeyPress(object sender, KeyPressEventArgs e){if (e.KeyChar == (char)Keys.Escape){this.Close();}}

        private void Edit_Load(object sender, EventArgs e)
        {
            // The designer's button and window texts are replaced at load with entries 55 to 57 of
            // about.jezyk.
            uiButton8.Text = about.jezyk[55];
            uiButton2.Text = about.jezyk[56];
            this.Text = about.jezyk[57];
        }
    }
}
