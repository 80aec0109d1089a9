/*
 * A Windows Forms dialog that builds Word documents with the Syncfusion DocIO library and saves
 * each one in the format picked by the three radio buttons. On load it fills a list box from a
 * database query run through DbFactory. The "Create Invoice" button and a double-click on the list
 * both run button1_Click, which opens a template, merges two in-memory tables into it and hooks
 * events that color alternate rows and load product images. ExecuteMail_Doc chains several Get
 * helpers that all write into the shared doc field, so doc must be opened before they run.
 * button3_Click builds a showcase of tables in a local document. The ds field is a scratch
 * DataSet: the builders that fill it assume it starts empty, and their callers replace it with a
 * new one after each use.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Collections;
using System.Windows.Forms;
using Syncfusion.DocIO;
using Syncfusion.DocIO.DLS;
using BorderStyle = Syncfusion.DocIO.DLS.BorderLineStyle;
using Eden.Src.Sql;
using Eden.Src.Gui.Dialogs;
using System.Data.Common;


namespace Eden.Src.MyGraphics{
	/// <summary>
	/// The form holds two document fields. doc is used by ExecuteMail_Doc and its helpers, and
	/// document is set by button1_Click. button3_Click declares a local variable with the same
	/// name, so its document never reaches the field.
	/// </summary>
	public class MyDocSyncfusion : Form	{
        /// <summary>
        /// Value-type record whose list becomes the rows of the "Order" group merged in
        /// ExecuteMail_Doc.
        /// </summary>
        struct ContactRecord
        {
            public string ContactName;
            public string Email;
        }
		private Label label2;
		/// <summary>
		/// ExecuteMail_Doc assigns this before calling GetTestOrder and GetTestOrderDetails. Both
		/// helpers read it directly, so calling them on their own before it is set would
		/// dereference null.
		/// </summary>
		private WordDocument doc;
		/// <summary>
		/// Replaced with a new document on every run of button1_Click, so no state carries over
		/// from one click to the next.
		/// </summary>
		private WordDocument document;
		private ListBox listBoxCustomer;
		private GroupBox groupBox1;
		private Button button2;
		private Button button1;
		private Label label1;
		private PictureBox pictureBox1;
		private GroupBox groupBox2;
		private Label label3;
		private Label label4;
		private Label label24;
		/// <summary>
		/// The three radio buttons share groupBox2, so at most one is checked. Each save block
		/// tests them in the order 2003, 2007, 2010 and closes the form when none matches.
		/// </summary>
		private RadioButton word2010RadioBtn;
		private RadioButton word2003RadioBtn;
		private RadioButton word2007RadioBtn;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
        /// <summary>
        /// Shared scratch set. GetDataTable and GetDataTable1 add tables by position and then name
        /// them Tables[0] and Tables[1], so they only work correctly when ds starts empty. Every
        /// caller shown sets ds to a new DataSet after merging.
        /// </summary>
        private DataSet ds = new DataSet();

		/// <summary>
		/// The form shows itself as a modeless window as soon as it is constructed, so creating it
		/// is enough to put it on screen.
		/// </summary>
		public MyDocSyncfusion() {
			InitializeComponent();
            this.Show();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			// Owned components are released only on an explicit Dispose, not when the method is
			// reached from finalization.
			if( disposing ) {
				if (components != null){
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MyDocSyncfusion));
            this.label2 = new System.Windows.Forms.Label();
            this.listBoxCustomer = new System.Windows.Forms.ListBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.word2010RadioBtn = new System.Windows.Forms.RadioButton();
            this.word2003RadioBtn = new System.Windows.Forms.RadioButton();
            this.word2007RadioBtn = new System.Windows.Forms.RadioButton();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(6, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(198, 26);
            this.label2.TabIndex = 1;
            this.label2.Text = "Select Customer ID From the List Box";
            // 
            // listBoxCustomer
            // 
            this.listBoxCustomer.Location = new System.Drawing.Point(5, 34);
            this.listBoxCustomer.Name = "listBoxCustomer";
            this.listBoxCustomer.Size = new System.Drawing.Size(90, 95);
            this.listBoxCustomer.TabIndex = 2;
            this.listBoxCustomer.DoubleClick += new System.EventHandler(this.button1_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.label24);
            this.groupBox2.Controls.Add(this.word2010RadioBtn);
            this.groupBox2.Controls.Add(this.word2003RadioBtn);
            this.groupBox2.Controls.Add(this.word2007RadioBtn);

            this.groupBox2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.Location = new System.Drawing.Point(3, 163);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(369, 49);
            this.groupBox2.TabIndex = 100;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Save As";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(339, 22);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(20, 18);
            this.label3.TabIndex = 102;

            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(221, 20);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(20, 18);
            this.label4.TabIndex = 101;

            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(104, 20);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(20, 18);
            this.label24.TabIndex = 100;

            // 
            // word2010RadioBtn
            // 
            this.word2010RadioBtn.AutoSize = true;
            this.word2010RadioBtn.Font = new System.Drawing.Font("Tahoma", 8.25F,System.Drawing.FontStyle.Bold,System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.word2010RadioBtn.Location = new System.Drawing.Point(257, 20);
            this.word2010RadioBtn.Name = "word2010RadioBtn";
            this.word2010RadioBtn.Size = new System.Drawing.Size(86, 17);
            this.word2010RadioBtn.TabIndex = 46;
            this.word2010RadioBtn.Text = "Word 2010";
            this.word2010RadioBtn.UseVisualStyleBackColor = true;

            // 
            // word2003RadioBtn
            // 
            this.word2003RadioBtn.AutoSize = true;
            this.word2003RadioBtn.Checked = true;
            this.word2003RadioBtn.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold,System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.word2003RadioBtn.Location = new System.Drawing.Point(6, 20);
            this.word2003RadioBtn.Name = "word2003RadioBtn";
            this.word2003RadioBtn.Size = new System.Drawing.Size(105, 17);
            this.word2003RadioBtn.TabIndex = 44;
            this.word2003RadioBtn.TabStop = false;
            this.word2003RadioBtn.Text = "Word 97-2003";
            this.word2003RadioBtn.UseVisualStyleBackColor = true;
            // 
            // word2007RadioBtn
            // 
            this.word2007RadioBtn.AutoSize = true;
            this.word2007RadioBtn.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold,System.Drawing.GraphicsUnit.Point,((byte)(161)));
            this.word2007RadioBtn.Location = new System.Drawing.Point(139, 20);
            this.word2007RadioBtn.Name = "word2007RadioBtn";
            this.word2007RadioBtn.Size = new System.Drawing.Size(86, 17);
            this.word2007RadioBtn.TabIndex = 45;
            this.word2003RadioBtn.TabStop = true;
            this.word2007RadioBtn.Text = "Word 2007";
            this.word2007RadioBtn.UseVisualStyleBackColor = true;
            // 
            // button2
            // 
            this.button2.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)); 
            this.button2.BackColor = System.Drawing.Color.Transparent;
            this.button2.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(255, 192, 128);
            this.button2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.button2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.button2.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button2.Location = new System.Drawing.Point(284, 104);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(59, 25);
            this.button2.TabIndex = 2;
            this.button2.Text = "Close";
            this.button2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)); 
            this.button1.BackColor = System.Drawing.Color.Transparent;
            this.button1.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(255, 192, 128);
            this.button1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.button1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.button1.Location = new System.Drawing.Point(142, 104);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(99, 25);
            this.button1.TabIndex = 1;
            this.button1.Text = "Create Invoice";
            this.button1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.button2);
            this.groupBox1.Controls.Add(this.listBoxCustomer);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.button1);
            this.groupBox1.Location = new System.Drawing.Point(3, 228);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(361, 138);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)  | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(0, 0, 64);
            this.label1.Location = new System.Drawing.Point(0, 109);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(375, 51);
            this.label1.TabIndex = 5;
            this.label1.Text = "Click the button to view the Word document generated by Essential DocIO. Please n" +
                "ote that MS Word Viewer or MS Word is required to view the resultant document.";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(375, 97);
            this.pictureBox1.TabIndex = 6;
            this.pictureBox1.TabStop = false;
            // 
            // Form1
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(375, 372);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Sales Invoice";
            this.Load += new System.EventHandler(this.MyDocSyncfusion_Load);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion
        /// <summary>
        /// Forces Word 2007 output, then runs the mg_jmiar query and adds each row's jmiar value to
        /// the list. It finally selects the first entry so that the list starts with an item
        /// selected.
        /// </summary>
        private void MyDocSyncfusion_Load(object sender, EventArgs e)
        {
            try
            {
                // This overrides the designer's default, which checks the 97-2003 button.
                this.word2007RadioBtn.Checked = true;
                ////---Binding ListBox
                DataTable dt = new DataTable();
                // The using blocks dispose the command and the adapter even when Fill throws.
                using (System.Data.IDbCommand cmd = DbFactory.GetCommand("select * from mg_jmiar"))
                {
                    using (DbDataAdapter da = DbFactory.GetDataAdapter(cmd))
                    {
                        // Fill errors are passed on to the catch below, which shows them.
                        try { da.Fill(dt); }
                        catch (Exception)
                        {
                            throw;
                        }
                    }
                }

                foreach (DataRow dr in dt.Rows)
                {
                    // The raw column value is added as an object, so the list box displays its
                    // ToString text.
                    listBoxCustomer.Items.Add(dr["jmiar"]);
                }

                // When the query returns no rows, setting index 0 on the empty list throws
                // ArgumentOutOfRangeException. The catch below then shows that exception like any
                // other load error.
                this.listBoxCustomer.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                // Any error here, from the query or from the list, is reported through the
                // project's Messages helper, and the form stays open.
                Messages.ShowError(ex.Message, ex, true);
            }
        }
		/// <summary>
		/// Runs the invoice chain with ID 0. The ID is only passed on to the Get helpers, and their
		/// query text is fixed.
		/// </summary>
		private void button11_Click(object sender, System.EventArgs e) {
			ExecuteMail_Doc(0);
		}

		/// <summary>
		/// Closing the form also runs Dispose, which releases the designer components.
		/// </summary>
		private void button2_Click(object sender, System.EventArgs e) {
			this.Close();
		}

		/// <summary>
		/// The steps are: open a template, merge a contact list, run the order helpers (which merge
		/// as a side effect and return tables that are merged again), add a closing line, and
		/// update fields. It then copies the result into a second template and saves and opens it.
		/// Finally it saves doc in the chosen format and, after the try block, converts an RTF file
		/// and closes the form.
		/// </summary>
		private void ExecuteMail_Doc(int ID) {
            // Templates are read from, and several outputs written to, the root of this drive.
            // Path.Combine turns "d:\" plus "sample.docx" into "d:\sample.docx".
            string path = @"d:\";
		    // Because this checks the 2007 button, the Doc branch just below is not taken, and the
		    // .docx template is the one opened.
		    this.word2007RadioBtn.Checked = true;
		    try {
				// A new document is assigned to the field before the helpers run, so they all work
				// on this instance.
				doc = new WordDocument();

		        if (word2003RadioBtn.Checked) {
		            doc.Open(System.IO.Path.Combine(path, "SalesInvoiceDemo.doc"), FormatType.Doc);
		        } else
		        {
		            doc.Open(System.IO.Path.Combine(path, "sample.docx"),FormatType.Docx);
		        }
                
				////---Removes empty paragraph or paragraph with field.
				doc.MailMerge.ClearFields = true;
				doc.MailMerge.RemoveEmptyParagraphs = true;

				////---Execute mail merge with dynamic data as DataTable.
				List<ContactRecord> Contacts = new List<ContactRecord>();
                // ContactRecord is a struct, so Add stores a copy. Changing con after this point
                // would not change the list entry, which is why a second variable is used for the
                // second record.
                ContactRecord con;
                con = new ContactRecord();
				con.ContactName = "Contact One";
				con.Email = "contact.one@mail.example";
				Contacts.Add(con);
                ContactRecord con2;
                con2 = new ContactRecord();
				con2.ContactName = "Contact Two";
				con2.Email = "contact.two@mail.example";
				Contacts.Add(con2);

				////Occurring the event MergeField while executing mail merge
				doc.MailMerge.MergeField += new MergeFieldEventHandler(MailMerge_MergeField);
				// The name "Order" selects the group region in the template that the two records
				// fill, one repetition per record.
				doc.MailMerge.ExecuteGroup(new MailMergeDataTable("Order", Contacts));

				////---Execute mail merge with DataView, DataSet and IEnumerable object.
				doc.MailMerge.ExecuteGroup(GetTestOrder(ID));
				doc.MailMerge.ExecuteGroup(GetTestOrderTotals(ID));
				// GetTestOrderDetails appends a field and merges its table before returning. The
				// view built over that same table is then merged as a group once more.
				DataView view = new DataView(GetTestOrderDetails(ID));
				doc.MailMerge.ExecuteGroup(view);

				// The leading tabs move the text along the default tab stops. Bold is set on the
				// text range that AppendText returns, so only this text is bold.
				doc.LastSection.AddParagraph().AppendText("\t\t\t\t\t\tTHANK YOU FOR YOUR BUSINESS!").CharacterFormat.Bold = true;

				// Recalculates field results after all merges, so that fields depending on merged
				// values show current text.
				doc.UpdateDocumentFields();

				// With both flags true, only whole-word matches with the same case are replaced,
				// and every such occurrence in the document is changed.
				doc.Replace("aaa", "axaxax", true, true);

		        WordDocument doc2;
		        doc2 = new WordDocument();
		        // A second template receives the merged content of doc through ImportContent and
		        // is then saved as a separate .docx file.
		        doc2.Open(Path.Combine(path, "rtf_sample.docx"), FormatType.Docx);
		        doc2.ImportContent(doc, default(ImportOptions));
		        doc2.Save("d:\\\\rtf_Sample2.docx", FormatType.Word2007);

		        // Process.Start on a file path opens the file with the application the shell
		        // associates with its extension.
		        System.Diagnostics.Process.Start(@"d:\\rtf_Sample2.docx");

				////---Saving and launching the document .
			if (word2003RadioBtn.Checked)
			{
			// This relative file name is resolved against the process's current directory, not
			// against path.
			doc.Save("Sample.doc");
			// The form closes only when the user answers Yes and the file was opened. On No, the
			// dialog stays open.
			if (Messages.ShowMessage("Do you want to view the MS Word document?", "Document has been created", MessageBoxButtons.YesNo, MessageBoxIcon.None, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
			{
			System.Diagnostics.Process.Start("Sample.doc");
			this.Close();
			}
			}
			else if (word2007RadioBtn.Checked)
			{
			doc.Save(@"d:\\Sample.docx", FormatType.Word2007);
			if (Messages.ShowMessage("Do you want to view the MS Word document?", "Document has been created", MessageBoxButtons.YesNo, MessageBoxIcon.None, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
			{
			try
			{
			// Process.Start raises Win32Exception when no application can open the file. The catch
			// keeps the form open and logs the details to the console.
			System.Diagnostics.Process.Start(@"d:\\Sample.docx");
			this.Close();
			}
			catch (Win32Exception win32Exception)
			{
			Messages.ShowMessage("Word 2007 is not installed in this system", "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
			System.Console.WriteLine(win32Exception.ToString());
			}
			}
			}
			else if (word2010RadioBtn.Checked)
			{
			// Saved under a relative name, so the file lands in the current directory.
			doc.Save("Sample.docx", FormatType.Word2010);
			if (Messages.ShowMessage("Do you want to view the MS Word document?", "Document has been created", MessageBoxButtons.YesNo, MessageBoxIcon.None, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
			{
			try
			{
			System.Diagnostics.Process.Start("Sample.docx");
			this.Close();
			}
			catch (Win32Exception win32Exception)
			{
			Messages.ShowMessage("Word 2010 is not installed in this system", "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
			System.Console.WriteLine(win32Exception.ToString());
			}
			}
			}
			else
			{
			this.Close();
			}
			}
			catch (Exception ex)
			{
			// Failures from opening, merging or saving are shown here. Execution then continues
			// with the RTF step below.
			Messages.ShowMessage(ex.Message, "Komunikat", MessageBoxButtons.OK , MessageBoxIcon.None , MessageBoxDefaultButton.Button1 );
			}

            // This block runs after the try/catch whether or not the merge succeeded. An exception
            // here is not caught inside this method.
            WordDocument rtfDoc = new WordDocument();
            rtfDoc.Open(@"k:\\produkcja\\xxxx.rtf", FormatType.Rtf);
            rtfDoc.Save(@"d:\rtf_Sample.docx", FormatType.Word2007);
            System.Diagnostics.Process.Start(@"d:\rtf_Sample.docx"); 

            // Closes the form even when it was already closed in one of the branches above.
            this.Close();
		}

		/// <summary>
		/// Creates the order DataTable.
		/// </summary>
		/// <returns></returns>
		private DataTable GetTestOrder(int TestOrderId)
		{
            // Fills "Orders" from the query and resets the merge options on doc. It merges up to
            // the first three rows one at a time, then builds and merges the Products group. It
            // clears ds before returning the table, which its caller merges again as a group. A
            // failed Fill leaves the table empty, so the loop does nothing.
            DataTable orders = new DataTable();
            using (System.Data.IDbCommand cmd = DbFactory.GetCommand("select * from mg_jmiar"))
            {
                using (DbDataAdapter da = DbFactory.GetDataAdapter(cmd))
                {
                    // A failed query is swallowed and leaves orders empty, so no rows are merged
                    // below.
                    try { da.Fill(orders); }
                    catch (Exception)
                    {

                    }
                }
            }
            // This name selects the template region when ExecuteMail_Doc merges the returned table
            // as a group.
            orders.TableName = "Orders";
			this.doc.MailMerge.RemoveEmptyParagraphs = true;
			this.doc.MailMerge.ClearFields = true;
			// With the custom mappings cleared, template field names have to match the column
			// names exactly.
			this.doc.MailMerge.MappedFields.Clear();
			DataRow dr;

			////---To perform Multiple Nested Merge, have the MailMerge.Execute(DataRow) method is used.
			for (int i = 0; i < 3 && i < orders.Rows.Count; i++)
			{
			dr = orders.Rows[i] ;
			this.doc.MailMerge.Execute(dr);
			}

			// GetDataTable adds its table at index 0, which is why ds must be empty at this point.
			GetDataTable();
			this.doc.MailMerge.ExecuteGroup(this.ds.Tables["Products"]);

			////---To clear data.
			this.ds = null;
			this.ds = new DataSet();
			return orders;
		}

		/// <summary>
		/// Creates the Order records.
		/// </summary>
		private void GetDataTable() {
			// Three product rows, each with the same fixed Binary and Source prices.
			string[] productName = new string[] { "DocIO", "PDF", "XlsIO" };
			// Tables.Add() creates an unnamed table. The rename on the next line targets index 0,
			// which is this new table only when ds was empty.
			this.ds.Tables.Add();
			this.ds.Tables[0].TableName = "Products";
			this.ds.Tables[0].Columns.Add("ProductName");
			this.ds.Tables[0].Columns.Add("Binary");
			this.ds.Tables[0].Columns.Add("Source");
			DataRow row;
			foreach (string product in productName) {
				row = ds.Tables["Products"].NewRow();
				// For example, "DocIO" produces "Essential DocIO".
				row["ProductName"] = "Essential " + product;
				row["Binary"] = "$895.00";
				row["Source"] = "$1,295.00";
				ds.Tables["Products"].Rows.Add(row);
			}
		}
		/// <summary>
		/// Fills a table from the query, names it "Order", appends a merge field of that name to
		/// the end of doc, and then merges the table both as a group and as a plain merge. The same
		/// table is returned to the caller.
		/// </summary>
		private DataTable GetTestOrderDetails (int TestOrderId)
		{
            DataTable details = new DataTable ();
            using (System.Data.IDbCommand cmd = DbFactory.GetCommand("select * from mg_jmiar"))
            {
                using (DbDataAdapter da = DbFactory.GetDataAdapter(cmd))
                {
                    try {
                        da.Fill(details);
                        if (details != null)
                        {
                        details.Dispose();
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            ////---Sets the name for the orders table.
            details.TableName = "Order";

            // Adds a new paragraph holding a merge field called "Order" to the last section, so
            // the plain Execute below has a field of that name to fill.
            this.doc.LastSection.AddParagraph().AppendField("Order", FieldType.FieldMergeField);
            doc.MailMerge.ExecuteGroup(details);
            doc.MailMerge.Execute(details);
            
            return details;
			
		}
		/// <summary>
		/// Fills a table from the query and names it "OrderTotals" so the caller's group merge can
		/// find the matching template region. It performs no merge itself, and a failed Fill
		/// returns an empty table.
		/// </summary>
		private DataTable GetTestOrderTotals(int TestOrderId) {
            DataTable totals = new DataTable ();
            using (System.Data.IDbCommand cmd = DbFactory.GetCommand("select * from mg_jmiar"))
            {
                using (DbDataAdapter da = DbFactory.GetDataAdapter(cmd))
                {
                    try { da.Fill(totals); }
                    catch (Exception)
                    {

                    }
                }
            }
            ////Sets the name for the orderTotals table.
            totals.TableName = "OrderTotals";

            return totals;
			
		}
        /// <summary>
        /// Fills a new table from the fixed mg_jmiar query and returns it. It returns an empty
        /// table when Fill throws.
        /// </summary>
        private DataTable ExecuteDataTable(string commandText)
        {
            DataTable dt = new DataTable();
            using (System.Data.IDbCommand cmd = DbFactory.GetCommand("select * from mg_jmiar"))
            {
                using (DbDataAdapter da = DbFactory.GetDataAdapter(cmd))
                {
                    try { da.Fill(dt); }
                    catch (Exception)
                    {

                    }
                }
            }
            return dt;
        }
		/// <summary>
		/// Fires when occurring mail merge.
		/// </summary>
		private void MailMerge_MergeField(object sender, MergeFieldEventArgs args) {
			// Rows whose index is even (0, 2, 4, …) get dark blue text, and odd rows keep their
			// template color, which gives the alternating look.
			if (args.RowIndex % 2 == 0) {
				args.CharacterFormat.TextColor = Color.DarkBlue;
			}
		}
        /// <summary>
        /// Applies the same even-row dark blue rule as MailMerge_MergeField.
        /// </summary>
        private void MailMerge_MergeField2(object sender, MergeFieldEventArgs args)
        {
            if (args.RowIndex % 2 == 0)
            {
                args.CharacterFormat.TextColor = Color.DarkBlue;
            }
        }
		/// <summary>
		/// Builds a document from scratch in one section. It holds a first-page header with a 2x2
		/// table, a small diagonal table, a 3x3 table with per-cell formatting, a merged-cell
		/// table, a 25x5 spaced table with a repeating header, and a nested table. A second section
		/// holds a table of products. It then merges the jmiar group, styles the first table of the
		/// last section, and saves in the chosen format.
		/// </summary>
		private void button3_Click(object sender, System.EventArgs e) {
			// This local variable hides the document field, so the field is left untouched.
			WordDocument document = new WordDocument();
			IWSection section = document.AddSection();
			#region Pagesetup
			// With DifferentFirstPage set, the FirstPageHeader content below appears on page one
			// only.
			section.PageSetup.DifferentFirstPage = true;
			#endregion
			#region Header Creation
			//---Adding header content for document
			IWTextRange text;
			IWParagraph bodyPara = section.AddParagraph();
			// The paragraph is created on its own and only becomes visible once it is added to the
			// first-page header's paragraph collection.
			IWParagraph headerPara = new WParagraph(document);
			headerPara.AppendText("Header text\r\n").CharacterFormat.FontSize = 14f;
			section.HeadersFooters.FirstPageHeader.Paragraphs.Add(headerPara);
			
			//Adding table in the first page header
			IWTable headerTable = document.LastSection.HeadersFooters.FirstPageHeader.AddTable();
			// ResetCells(2,2) replaces the table's rows with 2 rows of 2 cells, which the four
			// indexer writes below then fill.
			headerTable.ResetCells(2,2);
			((WTextBody)headerTable[0,0]).AddParagraph().AppendText("1");
			((WTextBody)headerTable[0,1]).AddParagraph().AppendText("2");
			((WTextBody)headerTable[1,0]).AddParagraph().AppendText("3");
			((WTextBody)headerTable[1,1]).AddParagraph().AppendText("4");
			
			bodyPara = section.AddParagraph();
			bodyPara.AppendText("Tiny table\r\n").CharacterFormat.FontSize = 14F;
			bodyPara = section.AddParagraph();
			#endregion
			#region Header Table Creation
			//---Creating Header table
			WTextBody textBody = section.Body;
			IWTable table = textBody.AddTable();
			table.ResetCells(2,2);
			// Only cell [0,0] and cell [1,1] receive text, so the filled cells run along the
			// diagonal.
			WTableRow row0 = table.Rows[0];
			((WTextBody)row0.Cells[0]).AddParagraph().AppendText("A");
			((WTextBody)row0.Cells[0]).AddParagraph().AppendText("AA");
			((WTextBody)row0.Cells[0]).AddParagraph().AppendText("AAA");
			WTableRow row1 = table.Rows[1];
			((WTextBody)row1.Cells[1]).AddParagraph().AppendText("B");
			((WTextBody)row1.Cells[1]).AddParagraph().AppendText("BB\r\nBBB");
			((WTextBody)row1.Cells[1]).AddParagraph().AppendText("BBB");
			
			//Inserting paragraph after the table
			textBody.AddParagraph().AppendText("Text after table...").CharacterFormat.FontSize = 14F;
			section.AddParagraph();
			#endregion
			
			//---Table with different border styles
			bodyPara = section.AddParagraph();
			bodyPara.AppendText("Table with different formatting\r\n").CharacterFormat.FontSize = 14F;
			bodyPara = section.AddParagraph();
			
			#region Table with Different border styles
			table = section.Body.AddTable();
			// Each of the nine cells below gets its own alignment, font and border settings, which
			// apply to that cell only.
			table.ResetCells(3,3);
			WTableRow row = table.Rows[0];
			////Paragraph 1
			bodyPara = ((WTextBody)row.Cells[0]).AddParagraph();
			text = bodyPara.AppendText("1");
			bodyPara.ParagraphFormat.HorizontalAlignment = HorizontalAlignment.Left;
			text.CharacterFormat.FontName = "Arial";
			text.CharacterFormat.Bold = true;
			text.CharacterFormat.FontSize = 14F;
			row.Cells[0].CellFormat.Borders.LineWidth = 2F;
			row.Cells[0].CellFormat.Borders.Color = Color.Magenta;
			////Paragraphs 2
			bodyPara = ((WTextBody)row.Cells[1]).AddParagraph();
			text = bodyPara.AppendText("2");
			bodyPara.ParagraphFormat.HorizontalAlignment = HorizontalAlignment.Right;
			text.CharacterFormat.Emboss = true;
			text.CharacterFormat.FontSize = 15F;
			row.Cells[1].CellFormat.Borders.LineWidth = 1.3F;
			row.Cells[1].CellFormat.Borders.BorderType = BorderStyle.DoubleWave;
			
			////Paragraphs 3
			bodyPara = ((WTextBody)row.Cells[2]).AddParagraph();
			text = bodyPara.AppendText("3");
			bodyPara.ParagraphFormat.HorizontalAlignment = HorizontalAlignment.Left;
			text.CharacterFormat.Engrave = true;
			text.CharacterFormat.FontSize = 15F;
			row.Cells[2].CellFormat.Borders.BorderType = BorderStyle.Emboss3D;
			
			////Paragraphs 4
			row = table.Rows[1];
			bodyPara = ((WTextBody)row.Cells[0]).AddParagraph();
			text = bodyPara.AppendText("4");
			bodyPara.ParagraphFormat.HorizontalAlignment = HorizontalAlignment.Center;
			text.CharacterFormat.SmallCaps = true;
			text.CharacterFormat.FontName = "Comic Sans MS";
			text.CharacterFormat.FontSize = 16F;
			row.Cells[0].CellFormat.Borders.LineWidth = 2F;
			row.Cells[0].CellFormat.Borders.BorderType = BorderStyle.DashDotStroked;
			
			////Paragraphs 5
			bodyPara = ((WTextBody)row.Cells[1]).AddParagraph();
			text = bodyPara.AppendText("5");
			bodyPara.ParagraphFormat.HorizontalAlignment = HorizontalAlignment.Center;
			text.CharacterFormat.FontName = "Times New Roman";
			text.CharacterFormat.Shadow = true;
			text.CharacterFormat.TextBackgroundColor = Color.Orange;
			text.CharacterFormat.FontSize  = 15F;
			row.Cells[1].CellFormat.Borders.LineWidth = 2F;
			row.Cells[1].CellFormat.Borders.Color = Color.Brown;
			
			////Paragraphs 6
			bodyPara = ((WTextBody)row.Cells[2]).AddParagraph();
			text = bodyPara.AppendText("6");
			bodyPara.ParagraphFormat.HorizontalAlignment = HorizontalAlignment.Center;
			text.CharacterFormat.Bold = true;
			text.CharacterFormat.FontSize  = 14F;
			row.Cells[2].CellFormat.BackColor = Color.FromArgb(51,51,101);
			row.Cells[2].CellFormat.VerticalAlignment = VerticalAlignment.Middle;
			
			////Paragraphs 7
			row = table.Rows[2];
			bodyPara = ((WTextBody)row.Cells[0]).AddParagraph();
			text = bodyPara.AppendText("7");
			bodyPara.ParagraphFormat.HorizontalAlignment = HorizontalAlignment.Right;
			text.CharacterFormat.FontSize = 13.0F;
			row.Cells[0].CellFormat.Borders.LineWidth = 1.5F;
			row.Cells[0].CellFormat.Borders.BorderType = BorderStyle.DashLargeGap ;
			
			////Paragraphs 8
			bodyPara = ((WTextBody)row.Cells[1]).AddParagraph();
			text = bodyPara.AppendText("8");
			text.CharacterFormat.TextColor = Color.Blue;
			text.CharacterFormat.FontSize = 16F;
			row.Cells[1].CellFormat.Borders.LineWidth = 3F;
			row.Cells[1].CellFormat.Borders.BorderType = BorderStyle.Wave ;
			
			////Paragraphs 9
			bodyPara = ((WTextBody)row.Cells[2]).AddParagraph();
			text = bodyPara.AppendText("9");
			bodyPara.ParagraphFormat.HorizontalAlignment = HorizontalAlignment.Right;
			row.Cells[2].CellFormat.Borders.LineWidth = 2F;
			row.Cells[2].CellFormat.Borders.Color = Color.Cyan;
			row.Cells[2].CellFormat.Borders.Shadow = true;
			// This sets the gap, in points, between cell 9's border and its text.
			row.Cells[2].CellFormat.Borders.Space = 20F;
			section.AddParagraph();
			#endregion
			
			//---Cell Merging
			bodyPara = section.AddParagraph();
			bodyPara.AppendText("Table Cell Merging...").CharacterFormat.FontSize = 14F;
			section.AddParagraph();
			#region Table Cell Merging
			bodyPara = section.AddParagraph();
			table = section.Body.AddTable();
			// The RowFormat passed to ResetCells gives every row 5-point padding and 2-point
			// dotted borders. Each of the 6x6 cells is given a width of 80.
			RowFormat format=new RowFormat();
			format.Paddings.All = 5;
			format.Borders.BorderType = BorderStyle.Dot;
			format.Borders.LineWidth = 2;
			table.ResetCells(6,6,format,80);
			////Horizonatal Merge
			table.Rows[0].Cells[0].CellFormat.HorizontalMerge = CellMerge.Start;
			table.Rows[0].Cells[1].CellFormat.HorizontalMerge = CellMerge.Continue;
			table.Rows[0].Cells[0].CellFormat.VerticalAlignment = VerticalAlignment.Middle ;
			table.Rows[0].Cells[0].CellFormat.BackColor = Color.FromArgb(218,230,246);
			IWParagraph paragraph = ((WTextBody)table.Rows[0].Cells[0]).AddParagraph();
			paragraph.ParagraphFormat.HorizontalAlignment = HorizontalAlignment.Center;
			paragraph.AppendText("Horizontal Merge").CharacterFormat.Bold = true;
			////Vertical Merge
			table.Rows[2].Cells[3].CellFormat.VerticalMerge = CellMerge.Start;
			table.Rows[3].Cells[3].CellFormat.VerticalMerge = CellMerge.Continue;
			table.Rows[2].Cells[3].CellFormat.VerticalAlignment = VerticalAlignment.Middle;
			IWParagraph paragraph1 = ((WTextBody)table.Rows[2].Cells[3]).AddParagraph();
			table.Rows[2].Cells[3].CellFormat.BackColor = Color.FromArgb(252,172,85);
			paragraph1.ParagraphFormat.HorizontalAlignment = HorizontalAlignment.Center;
			paragraph1.AppendText("Vertical Merge").CharacterFormat.Bold = true;
			#endregion
			section.AddParagraph();
			
			//---Cell spacing
			bodyPara = section.AddParagraph();
			bodyPara.AppendText("Table Cell spacing...").CharacterFormat.FontSize = 14F;
			section.AddParagraph();
			bodyPara = section.AddParagraph();
			#region Table Cell spacing
			table = section.Body.AddTable ();
			format = new RowFormat();
			// CellSpacing is set twice, and the later value of 2.5 is the one used.
			format.CellSpacing = 5;
			format.Paddings.All = 5;
			format.CellSpacing = 2.5f;
			format.Borders.BorderType = BorderStyle.DotDash ;
			// IsBreakAcrossPages lets a single row split across a page boundary in this 25-row
			// table.
			format.IsBreakAcrossPages = true;
			table.ResetCells(25,5,format,100);
			// Row 0 is marked as a header, so it repeats at the top of each page the table spans.
			table.Rows[0].IsHeader = true;
			////Header
			for(int i=0;i<table.Rows[0].Cells.Count ; i++)
			{
			bodyPara = table[0,i].AddParagraph() as WParagraph;
			bodyPara.ParagraphFormat.HorizontalAlignment = HorizontalAlignment.Center;
			text = bodyPara.AppendText(string.Format("Header {0}",i+1));
			text.CharacterFormat.Bold = true;
			text.CharacterFormat.TextColor=Color.FromArgb(0,21,84);
			table[0,i].CellFormat.BackColor=Color.FromArgb(203,211,226);
			}
			////Content
			for(int r= 1;r<table.Rows.Count;r++)
			{
			for(int c =0;c<5;c++)
			{
			bodyPara = table[r,c].AddParagraph() as WParagraph;
			bodyPara.ParagraphFormat.HorizontalAlignment  =HorizontalAlignment.Center;
			// For example, r = 3 and c = 0 give "Cell 3 , 1". Rows count from 1 because row 0 is
			// the header.
			text =bodyPara.AppendText(string.Format("Cell {0} , {1}", r,c+1));
			text.CharacterFormat.TextColor = Color.FromArgb(242,151,50);
			text.CharacterFormat.Bold = true;
			// Even rows such as 2 and 4 get the darker shade (231,235,245), and odd rows such as 1
			// and 3 get the lighter shade (246,249,255).
			if (r % 2 != 1)
			{
			table[r,c].CellFormat.BackColor=Color.FromArgb(231,235,245);
			}
			else
			{
			table[r,c].CellFormat.BackColor=Color.FromArgb(246,249,255);
			}
			}
			}
			#endregion
			section.AddParagraph();
			
			//---Nested Table
			bodyPara = section.AddParagraph() ;
			// PageBreakBefore starts the nested-table heading on a new page.
			bodyPara.ParagraphFormat.PageBreakBefore=true;
			bodyPara.AppendText("Nested Table...").CharacterFormat.FontSize = 14f;
			section.AddParagraph() ;
			bodyPara = section.AddParagraph() ;
			#region Nested Table
			table = section.Body.AddTable() ;
			format=new RowFormat();
			format.Paddings.All = 5;
			format.CellSpacing = 2.5f;
			format.Borders.BorderType = BorderStyle.DotDash ;
			table.ResetCells(5,3,format,100) ;
			////Header
			for(int c=0 ;c<table.Rows[0].Cells.Count;c++)
			{
			bodyPara = table[0,c].AddParagraph() as WParagraph ;
			bodyPara.ParagraphFormat.HorizontalAlignment=HorizontalAlignment.Center;
			text = bodyPara.AppendText(string.Format("Header {0}",c+1));
			text.CharacterFormat.Bold =true ;
			text.CharacterFormat.TextColor=Color.FromArgb(0,21,84);
			table[0,c].CellFormat.BackColor=Color.FromArgb(242,151,50);
			}
			// Column 2 is made 200 wide in the header, and the content loop sets the same width
			// for c == 2, so the column stays aligned and has room for the nested table.
			table[0,2].Width=200;
			////Content
			for(int r=1;r<table.Rows.Count;r++)
			{
			for(int c=0;c<3;c++)
			{
			bodyPara = table[r,c].AddParagraph() as WParagraph ;
			bodyPara.ParagraphFormat.HorizontalAlignment=HorizontalAlignment.Center;
			// Cell [2,2] gets the label "Nested Table", and the inner table is added after this
			// label in the same cell.
			if(r==2 && c==2)
			{
			text =bodyPara.AppendText("Nested Table");
			}
			else
			{
			text =bodyPara.AppendText(string.Format("Cell {0} , {1}",r,c+1));
			}
			if(c==2)
			{
			table[r,c].Width=200;
			}
			text.CharacterFormat.TextColor=Color.FromArgb(242,151,50);
			text.CharacterFormat.Bold =true;
			}
			}
			////Nested Table
			IWTable nestedtable =((WTextBody)table[2,2]).AddTable();
			format= new RowFormat();
			format.Borders.BorderType = BorderStyle.DotDash ;
			format.HorizontalAlignment = RowAlignment.Center;
			nestedtable.ResetCells(3,3,format,50);
			for(int r =0 ;r<nestedtable.Rows.Count;r++)
			{
			for(int c=0;c<3;c++)
			{
			bodyPara =  nestedtable[r,c].AddParagraph() as WParagraph ;
			bodyPara.ParagraphFormat.HorizontalAlignment = HorizontalAlignment.Center;
			nestedtable[r,c].CellFormat.BackColor=Color.FromArgb(231,235,245);
			text = bodyPara.AppendText(string.Format("Cell {0} , {1}",r,c+1));
			text.CharacterFormat.TextColor = Color.Black;
			text.CharacterFormat.Bold =true;
			}
			}
			#endregion
			
			#region Table with Images
			//---New section
			section = document.AddSection() ;
			bodyPara = section.AddParagraph() ;
			text = bodyPara.AppendText("Table with Images");
			text.CharacterFormat.FontSize = 13f;
			text.CharacterFormat.TextColor=Color.DarkBlue;
			text.CharacterFormat.Bold=true;
			
			//---Table.
			section.AddParagraph() ;
			bodyPara = section.AddParagraph() ;
			// text is reset here and then assigned in every switch case, because i only takes the
			// values 0, 1 and 2.
			text=null;
			table = section.Body.AddTable() ;
			
			//---Adding header row.
			table.ResetCells(1,3) ;
			
			
			//---Set the Header Row format
			row=table.Rows[0];
			row.Height=25;
			
			for(int i=0;i<3;i++)
			{
			bodyPara =((WTextBody)row.Cells[i]).AddParagraph() ;
			bodyPara.ParagraphFormat.HorizontalAlignment=HorizontalAlignment.Center;
			switch (i)
			{
			case 0 :
			text=bodyPara.AppendText("SNO");
			// Column widths: SNO is 50, Product Image is 200, and Product Name keeps its default.
			row.Cells[i].Width = 50;
			break;
			case 1 :
			text=bodyPara.AppendText("Product Name");
			break;
			case 2 :
			text=bodyPara.AppendText("Product Image");
			row.Cells[i].Width = 200;
			break;
			}
			text.CharacterFormat.Bold=true;
			text.CharacterFormat.FontName="Cambria";
			text.CharacterFormat.FontSize=11;
			text.CharacterFormat.TextColor=Color.White;
			row.Cells[i].CellFormat.VerticalAlignment=VerticalAlignment.Middle;
			row.Cells[i].CellFormat.BackColor=Color.FromArgb(157,161,190);
			row.Cells[i].CellFormat.Borders.BorderType = BorderStyle.Single;
			}
			
			//---First row SNO
			int count = 1;
			// The data rows below repeat one pattern: a bold number in cell 0, a colored product
			// name in cell 1, and an empty centered paragraph in cell 2. count supplies the
			// numbers 1, 2 and 3.
			row=table.AddRow( false );
			bodyPara = ((WTextBody)row.Cells[0]).AddParagraph() ;
			bodyPara.ParagraphFormat.HorizontalAlignment=HorizontalAlignment.Center;
			text = bodyPara.AppendText(count.ToString());
			text.CharacterFormat.Bold=true;
			text.CharacterFormat.FontSize=10;
			row.Cells[0].CellFormat.VerticalAlignment=VerticalAlignment.Middle;
			row.Cells[0].CellFormat.Borders.BorderType = BorderStyle.Single;
			row.Cells[0].CellFormat.BackColor=Color.FromArgb(217,223,239);
			
			//---Second row Sno Product Name
			bodyPara= ((WTextBody)row.Cells[1]).AddParagraph() ;
			bodyPara.ParagraphFormat.HorizontalAlignment=HorizontalAlignment.Center;
			text = bodyPara.AppendText("Essential DocIO");
			text.CharacterFormat.Bold=true;
			text.CharacterFormat.FontSize=10;
			text.CharacterFormat.TextColor=Color.FromArgb(50,65,124);
			row.Cells[1].CellFormat.VerticalAlignment=VerticalAlignment.Middle;
			row.Cells[1].CellFormat.Borders.BorderType = BorderStyle.Single;
			row.Cells[1].CellFormat.BackColor=Color.FromArgb(217,223,239);
			
			//---Third row Sno Product Name Product Image
			bodyPara= ((WTextBody)row.Cells[2]).AddParagraph() ;
			// The image cell gets only an empty centered paragraph, and no picture is appended to
			// it here.
			bodyPara.ParagraphFormat.HorizontalAlignment=HorizontalAlignment.Center;
			row.Cells[2].CellFormat.VerticalAlignment=VerticalAlignment.Middle;
			row.Cells[2].CellFormat.Borders.BorderType = BorderStyle.Single;
			row.Cells[2].CellFormat.BackColor=Color.FromArgb(217,223,239);
			
			//---Next row SNO
			count = count + 1;
			row=table.AddRow( false );
			bodyPara= ((WTextBody)row.Cells[0]).AddParagraph() ;
			bodyPara.ParagraphFormat.HorizontalAlignment=HorizontalAlignment.Center;
			text = bodyPara.AppendText(count.ToString());
			text.CharacterFormat.Bold=true;
			text.CharacterFormat.FontSize=10;
			row.Cells[0].CellFormat.VerticalAlignment=VerticalAlignment.Middle;
			row.Cells[0].CellFormat.Borders.BorderType = BorderStyle.Single;
			row.Cells[0].CellFormat.BackColor=Color.FromArgb(217,223,239);
			
			//---Product Name
			bodyPara = ((WTextBody)row.Cells[1]).AddParagraph() ;
			bodyPara.ParagraphFormat.HorizontalAlignment=HorizontalAlignment.Center;
			text = bodyPara.AppendText("Essential PDF");
			text.CharacterFormat.Bold=true;
			text.CharacterFormat.FontSize=10;
			text.CharacterFormat.TextColor=Color.FromArgb(50,65,124);
			row.Cells[1].CellFormat.VerticalAlignment=VerticalAlignment.Middle;
			row.Cells[1].CellFormat.Borders.BorderType = BorderStyle.Single;
			row.Cells[1].CellFormat.BackColor=Color.FromArgb(217,223,239);
			
			//---Product Image
			bodyPara= ((WTextBody)row.Cells[2]).AddParagraph() ;
			bodyPara.ParagraphFormat.HorizontalAlignment=HorizontalAlignment.Center;
			row.Cells[2].CellFormat.VerticalAlignment=VerticalAlignment.Middle;
			row.Cells[2].CellFormat.Borders.BorderType = BorderStyle.Single;
			row.Cells[2].CellFormat.BackColor=Color.FromArgb(217,223,239);
			
			//---Next row SNO
			count = count + 1;
			row=table.AddRow( false );
			bodyPara= ((WTextBody)row.Cells[0]).AddParagraph() ;
			bodyPara.ParagraphFormat.HorizontalAlignment=HorizontalAlignment.Center;
			text = bodyPara.AppendText(count.ToString());
			text.CharacterFormat.Bold=true;
			text.CharacterFormat.FontSize=10;
			row.Cells[0].CellFormat.VerticalAlignment=VerticalAlignment.Middle;
			row.Cells[0].CellFormat.Borders.BorderType = BorderStyle.Single;
			row.Cells[0].CellFormat.BackColor=Color.FromArgb(217,223,239);
			
			//---Product Name
			bodyPara = ((WTextBody)row.Cells[1]).AddParagraph() ;
			bodyPara.ParagraphFormat.HorizontalAlignment=HorizontalAlignment.Center;
			text = bodyPara.AppendText("Essential XlsIO");
			text.CharacterFormat.Bold=true;
			text.CharacterFormat.FontSize=10;
			text.CharacterFormat.TextColor=Color.FromArgb(50,65,124);
			row.Cells[1].CellFormat.VerticalAlignment=VerticalAlignment.Middle;
			row.Cells[1].CellFormat.Borders.BorderType = BorderStyle.Single;
			row.Cells[1].CellFormat.BackColor=Color.FromArgb(217,223,239);
			
			//---Product Image
			bodyPara= ((WTextBody)row.Cells[2]).AddParagraph() ;
			bodyPara.ParagraphFormat.HorizontalAlignment=HorizontalAlignment.Center;
			row.Cells[2].CellFormat.VerticalAlignment=VerticalAlignment.Middle;
			row.Cells[2].CellFormat.Borders.BorderType = BorderStyle.Single;
			row.Cells[2].CellFormat.BackColor=Color.FromArgb(217,223,239);
			count = count + 1;
			DataTable table1 = new DataTable();
            using (System.Data.IDbCommand cmd = DbFactory.GetCommand("select * from mg_jmiar"))
            {
				using (DbDataAdapter da = DbFactory.GetDataAdapter(cmd)) {
                    try { da.Fill(table1); }
                    catch (Exception)
                    {

                    }
                }
            }
				// The table's name is the group name that ExecuteGroup looks for in the document.
				table1.TableName= "jmiar";
			// Merges the jmiar group into this document. The first table of the last section (the
			// product table) then receives the built-in TableGrid8 style.
			document.MailMerge.ExecuteGroup(table1);
			((WTable)document.LastSection.Tables[0]).ApplyStyle(BuiltinTableStyle.TableGrid8);
			#endregion
			#region Save the document
			//---Saving the results.
			if (word2003RadioBtn.Checked)
			{
			// Each save branch mirrors the ones in ExecuteMail_Doc, but uses relative file names
			// that resolve against the current directory.
			document.Save("Sample.doc");
			if (Messages.ShowMessage("Do you want to view the MS Word document?", "Document has been created", MessageBoxButtons.YesNo, MessageBoxIcon.None, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
			{
			System.Diagnostics.Process.Start("Sample.doc");
			this.Close();
			}
			}
			else if (word2007RadioBtn.Checked)
			{
			document.Save("Sample2.docx", FormatType.Word2007);
			if (Messages.ShowMessage("Do you want to view the MS Word document?", "Document has been created", MessageBoxButtons.YesNo, MessageBoxIcon.None, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
			{
			try
			{
			System.Diagnostics.Process.Start("Sample2.docx");
			this.Close();
			}
			catch (Win32Exception win32Exception)
			{
			Messages.ShowMessage("Word 2007 is not installed in this system", "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
			System.Console.WriteLine(win32Exception.ToString());
			}
			}
			}
			else if (word2010RadioBtn.Checked)
			{
			document.Save("Sample.docx", FormatType.Word2010);
			if (Messages.ShowMessage("Do you want to view the MS Word document?", "Document has been created", MessageBoxButtons.YesNo, MessageBoxIcon.None, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
			{
			try
			{
			System.Diagnostics.Process.Start("Sample.docx");
			this.Close();
			}
			catch (Win32Exception win32Exception)
			{
			Messages.ShowMessage("Word 2010 is not installed in this system", "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
			System.Console.WriteLine(win32Exception.ToString());
			}
			}
			}
			else
			{
			this.Close();
			}
			#endregion
		}
		
		/// <summary>
		/// Runs for the button and for a double-click on the list. It opens the template, builds
		/// the Products and Product_PriceList tables, attaches the row-color and image handlers,
		/// and merges both groups. It then resets ds and saves Sample3 in the chosen format,
		/// offering to open it.
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e)
		{
            // The template is read from the root of this drive, while the output file name used
            // below is relative.
            const string path = @"d:\";

			try
			{
			//---Opens template document.
			document = new WordDocument();
			// A missing or unreadable template throws here. The catch below then shows the message
			// together with the stack trace.
			document.Open(System.IO.Path.Combine(path, "rtf_sample.docx"), FormatType.Docx);
			
			#region Mail Merge
			////---Execute the mail merge with DataTable, DataView and DataSet objects.
			ds = new DataSet();
			GetDataTable1();
			
			////Notifing the mail merge event by assigning the below event.
			document.MailMerge.MergeField += new MergeFieldEventHandler(AlternateRows_MergeField) ;
			document.MailMerge.MergeImageField +=new MergeImageFieldEventHandler(MergeField_ProductImage) ;
			// Products is merged first. Its ProductImage field raises MergeImageField, and
			// MergeField_ProductImage loads the picture for each row.
			document.MailMerge.ExecuteGroup(this.ds.Tables["Products"]);
			document.MailMerge.ExecuteGroup(this.ds.Tables["Product_PriceList"]);
			// ds is reset so the next click starts with an empty set.
			ds=null;
			ds = new DataSet();
			#endregion
			
			#region Save and Launcing the document
			//---Saving the results.
			if (word2003RadioBtn.Checked)
			{
			document.Save("Sample3.doc");
			if (Messages.ShowMessage("Do you want to view the MS Word document?", "Document has been created", MessageBoxButtons.YesNo, MessageBoxIcon.None, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
			{
			System.Diagnostics.Process.Start("Sample3.doc");
			this.Close();
			}
			}
			else if (word2007RadioBtn.Checked)
			{
			document.Save("Sample3.docx", FormatType.Word2007);
			if (Messages.ShowMessage("Do you want to view the MS Word document?", "Document has been created", MessageBoxButtons.YesNo, MessageBoxIcon.None, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
			{
			try
			{
			System.Diagnostics.Process.Start("Sample3.docx");
			this.Close();
			}
			catch (Win32Exception win32Exception)
			{
			Messages.ShowMessage("Word 2007 is not installed in this system", "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
			System.Console.WriteLine(win32Exception.ToString());
			}
			}
			}
			else if (word2010RadioBtn.Checked)
			{
			document.Save("Sample3.docx", FormatType.Word2010);
			if (Messages.ShowMessage("Do you want to view the MS Word document?", "Document has been created", MessageBoxButtons.YesNo, MessageBoxIcon.None, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
			{
			try
			{
			System.Diagnostics.Process.Start("Sample3.docx");
			this.Close();
			}
			catch (Win32Exception win32Exception)
			{
			Messages.ShowMessage("Word 2010 is not installed in this system", "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
			System.Console.WriteLine(win32Exception.ToString());
			}
			}
			}
			else
			{
			this.Close();
			}			
			#endregion
			}
			catch (Exception ex)
			{
			// The stack trace is appended after three line breaks to give a fuller error report.
			Messages.ShowMessage(ex.Message  + "\n\n\n"+ ex.StackTrace, "Komunikat", MessageBoxButtons.OK , MessageBoxIcon.None , MessageBoxDefaultButton.Button1 );
			}
			
		}
		
		/// <summary>
		/// Creates the Order records.
		/// </summary>
		private void GetDataTable1()
		{
			// Twelve names, each producing one price row and one product row.
			string[] productName=new string[]{"Studio","Chart","Edit","Grid","Tools","Diagram","XlsIO","Grouping","Calculate","HTMLUI","PDF","DocIO"};
			
			// After the two Adds, index 0 becomes Product_PriceList and index 1 becomes Products,
			// which assumes ds was empty beforehand.
			this.ds.Tables.Add();
			this.ds.Tables.Add();
			this.ds.Tables[0].TableName="Product_PriceList";
			this.ds.Tables[0].Columns.Add("ProductName");
			this.ds.Tables[0].Columns.Add("Binary");
			this.ds.Tables[0].Columns.Add("Source");
			this.ds.Tables[1].TableName ="Products";
			this.ds.Tables[1].Columns.Add("SNO");
			this.ds.Tables[1].Columns.Add("ProductName");
			this.ds.Tables[1].Columns.Add("ProductImage");
			DataRow row;
			
			int index=0;
			foreach(string product in productName)
			{
			row = ds.Tables["Product_PriceList"].NewRow();
			row["ProductName"]="Essential " + product;
			// Prices by product: Studio is $1,295.00 binary and $1,995.00 source, Grid is $595.00
			// and $995.00, and every other product is $495.00 and $895.00. For example, "Chart"
			// gets $495.00 and $895.00.
			switch (product)
			{
			case "Studio" :
			row["Binary"]="$1,295.00";
			break;
			case "Grid" :
			row["Binary"]="$595.00";
			break;
			default :
			row["Binary"]="$495.00";
			break;
			}
			switch (product)
			{
			case "Studio" :
			row["Source"]="$1,995.00";
			break;
			case "Grid" :
			row["Source"]="$995.00";
			break;
			default :
			row["Source"]="$895.00";
			break;
			}
			ds.Tables["Product_PriceList"].Rows.Add(row);
			////Product
			index=index+1;
			row = ds.Tables["Products"].NewRow();
			row["SNO"]=index.ToString();
			row["ProductName"]="Essential " + product;
			// Stores only a file name such as "Studio.gif". MergeField_ProductImage turns it into
			// an image during the merge.
			row["ProductImage"]=product + ".gif";
			ds.Tables["Products"].Rows.Add(row);
			}
		}
		
		/// <summary>
		/// Fires when occurring mail merge.
		/// </summary>
		private void AlternateRows_MergeField(object sender, MergeFieldEventArgs args)
		{
			// Rows with an even index (0, 2, 4, …) get orange text, and odd rows keep the
			// template's color.
			if (args.RowIndex % 2 == 0)
			{
			args.CharacterFormat.TextColor = Color.FromArgb(255, 102, 0);
			}
		}
		
		/// <summary>
		/// Fires when occurring MergeImage field.
		/// </summary>
		private void MergeField_ProductImage(object sender,MergeImageFieldEventArgs args )
		{
			////---when the field name matches with "ProductImage".
			if (args.FieldName == "ProductImage")
			{
			////---Assigns the image name which is at the runtime 
			string ProductImage = args.FieldValue.ToString();			
			////---Bind the Dynamic image to the word document.
			args.Image = Image.FromFile((Path.Combine(@"..\..\..\..\..\..\..\..\..\Common\images\DocIO\", ProductImage)));
			}
		}
	}
}
