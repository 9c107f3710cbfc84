/*
 * A Windows Forms screen for searching stored test records and seeing each test's settings. The
 * constructor builds the controls, opens one data context, fills the filter lists and lays out
 * both grids, showing every row of testview at first. Choosing a setting name in one of the four
 * name lists fills and enables the value list beside it. The search button narrows testview by
 * type, correctness, date range and the chosen name/value pairs. Entering a result row shows that
 * test's settings in the lower grid, and painting a row loads its two images from disk.
 */
using System;
using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace TFG
{
    public class TestViewer : Form
    {

        /// <summary>
        /// The single data context for the form's lifetime; every query below runs through it, and
        /// Dispose releases it.
        /// </summary>
        private testsEntities _context;
        private GroupBox groupBox1;
        private Button btn_buscar;
        private ComboBox cb_result4;
        private Label label9;
        private ComboBox cb_config4;
        private ComboBox cb_result3;
        private Label label8;
        private ComboBox cb_config3;
        private ComboBox cb_result2;
        private Label label7;
        private ComboBox cb_config2;
        private ComboBox cb_result1;
        private Label label6;
        private ComboBox cb_config1;
        private Label label5;
        private DateTimePicker dp_a;
        private Label label4;
        private Label label3;
        private DateTimePicker dp_de;
        private CheckBox cb_ok;
        private ComboBox cb_tpe;
        private Label label2;
        private Label label1;
        private DataGridView dg_test;
        private Label label10;
        private DataGridView dg_configs;
        private Label lalbel12;
        private IContainer components = null;


        /// <summary>
        /// InitializeComponent must run first because loadDDL and loadGV use the controls it
        /// creates. The context must exist before loadDDL, because binding the name lists can raise
        /// their SelectedIndexChanged handlers, which query it.
        /// </summary>
        public TestViewer()
        {
            InitializeComponent();
            _context = new testsEntities();
            loadDDL();
            loadGV();
        }

        /// <summary>
        /// With AutoGenerateColumns off, each grid shows only the columns added here, each taking
        /// its data from the row property named in DataPropertyName. TestID is hidden but kept,
        /// because CellFormatting and RowEnter read it to find the test.
        /// </summary>
        private void loadGV()
        {
            dg_configs.AutoGenerateColumns = false;
            dg_configs.Columns.Add("TestID", "Test");
            dg_configs.Columns["TestID"].DataPropertyName = "TestID";
            dg_configs.Columns["TestID"].Visible = false;
            dg_configs.Columns.Add("Nombre", "Nombre");
            dg_configs.Columns["Nombre"].DataPropertyName = "Name";
            dg_configs.Columns["Nombre"].Width = 200;
            dg_configs.Columns.Add("Valor", "Valor");
            dg_configs.Columns["Valor"].DataPropertyName = "Value";
            dg_configs.Columns["Valor"].Width = 200;

            dg_test.AutoGenerateColumns = false;
            dg_test.Columns.Add("TestID", "Test");
            dg_test.Columns["TestID"].DataPropertyName = "TestID";
            dg_test.Columns["TestID"].Visible = false;
            dg_test.Columns.Add("Type", "Test type");
            dg_test.Columns["Type"].DataPropertyName = "Type";

            dg_test.Columns.Add("MathOriginal", "MathML Original");
            dg_test.Columns["MathOriginal"].DataPropertyName = "MathMLOriginal";

            // Neither image column has a DataPropertyName; their cells are filled in
            // dg_test_CellFormatting.
            DataGridViewImageColumn imageCol = new DataGridViewImageColumn();
            imageCol.ImageLayout = DataGridViewImageCellLayout.Stretch;
            imageCol.Name = "ImageOriginal";
            dg_test.Columns.Add(imageCol);

            dg_test.Columns.Add("MathResult", "MathML Resultado");
            dg_test.Columns["MathResult"].DataPropertyName = "MathMLResult";
            DataGridViewImageColumn imageCol2 = new DataGridViewImageColumn();
            imageCol2.Name = "ImageResult";
            dg_test.Columns.Add(imageCol2);

            dg_test.Columns.Add("Correcto", "Correcto");
            dg_test.Columns["Correcto"].DataPropertyName = "IsCorrect";
            dg_test.Columns.Add("Comentarios", "Comentarios");
            dg_test.Columns["Comentarios"].DataPropertyName = "Comments";

            // The unfiltered view is bound, so all tests are listed until a search replaces the
            // DataSource.
            dg_test.DataSource = _context.testview;
        }

        private void loadDDL()
        {
            cb_tpe.DataSource = _context.testtypes;
            cb_tpe.DisplayMember = "Type";
            cb_tpe.ValueMember = "TestTypeID";

            

            // Each name list gets its own copy, so the four boxes keep separate selections. The
            // empty entry at position 0 means "no setting": the handlers disable the value box for
            // it, and the search skips any pair whose name is empty.
            var cb1List = _context.configurations.Select(c1 => c1.Name).Distinct().ToList();
            cb1List.Insert(0, ""); 
            var cb2List = _context.configurations.Select(c1 => c1.Name).Distinct().ToList();
            cb2List.Insert(0, ""); 
            var cb3List = _context.configurations.Select(c1 => c1.Name).Distinct().ToList();
            cb3List.Insert(0, ""); 
            var cb4List = _context.configurations.Select(c1 => c1.Name).Distinct().ToList();
            cb4List.Insert(0, ""); 

            cb_config1.DataSource = cb1List;
            cb_config1.DisplayMember = "Name";

            cb_config2.DataSource = cb2List;
            cb_config2.DisplayMember = "Name";

            cb_config3.DataSource = cb3List;
            cb_config3.DisplayMember = "Name";

            cb_config4.DataSource = cb4List;
            cb_config4.DisplayMember = "Name";



            
        }

        /// <summary>
        /// For a chosen name, the value list holds each distinct Value stored under that name; for
        /// example, rows with values a, a and b give a list of a and b. Choosing the empty entry
        /// clears and disables the value list.
        /// </summary>
        private void cb_config1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(cb_config1.SelectedItem != "")
            {
                cb_result1.Enabled = true;
                var resultados = _context.configurations
                                    .Where(co => co.Name == cb_config1.SelectedItem)
                                    .Select(co => co.Value)
                                    .Distinct();

                cb_result1.DataSource = resultados;
                cb_result1.DisplayMember = "Value";
            }else{
                cb_result1.DataSource = null;
                cb_result1.Enabled = false;
            }
            
        }

        /// <summary>
        /// Same behaviour as the first pair, for name list 2 and value list 2.
        /// </summary>
        private void cb_config2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cb_config2.SelectedItem != "")
            {
                cb_result2.Enabled = true;
                var resultados = _context.configurations
                                    .Where(co => co.Name == cb_config2.SelectedItem)
                                    .Select(co => co.Value)
                                    .Distinct();

                cb_result2.DataSource = resultados;
                cb_result2.DisplayMember = "Value";
            }
            else
            {
                cb_result2.DataSource = null;
                cb_result2.Enabled = false;
            }
        }

        /// <summary>
        /// Same behaviour as the first pair, for name list 3 and value list 3.
        /// </summary>
        private void cb_config3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cb_config3.SelectedItem != "")
            {
                cb_result3.Enabled = true;
                var resultados = _context.configurations
                                    .Where(co => co.Name == cb_config3.SelectedItem)
                                    .Select(co => co.Value)
                                    .Distinct();

                cb_result3.DataSource = resultados;
                cb_result3.DisplayMember = "Value";
            }
            else
            {
                cb_result3.DataSource = null;
                cb_result3.Enabled = false;
            }
        }

        /// <summary>
        /// Same behaviour as the first pair, for name list 4 and value list 4.
        /// </summary>
        private void cb_config4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cb_config4.SelectedItem != "")
            {
                cb_result4.Enabled = true;
                var resultados =_context.configurations
                                    .Where(co => co.Name == cb_config4.SelectedItem)
                                    .Select(co => co.Value)
                                    .Distinct();

                cb_result4.DataSource = resultados;
                cb_result4.DisplayMember = "Value";
            }
            else
            {
                cb_result4.DataSource = null;
                cb_result4.Enabled = false;
            }
        }

        /// <summary>
        /// Runs each time a cell is formatted, but acts only for the ImageOriginal column. It reads
        /// the hidden TestID of the row, looks up both stored image names, and sets the original
        /// image as the displayed value. It also writes the result image into the same row's
        /// ImageResult cell.
        /// </summary>
        private void dg_test_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (dg_test.Columns[e.ColumnIndex].Name == "ImageOriginal")
            {
                var testid = Convert.ToInt32(dg_test["TestID", e.RowIndex].Value);
                var filePath = _context.testview
                    .Where(im => im.TestID == testid)
                    .Select(im => new { Original = im.ImageOriginal, Result = im.ImageResult });

                // When testview has no row for this TestID, both image cells are left unset.
                if (filePath.Count() != 0)
                {
                    // The stored value is a file name only; the full path is the folder named by the
                    // OriginalImages or ResultImages setting plus that name.
                    e.Value = Image.FromFile(ConfigurationManager.AppSettings["OriginalImages"] + filePath.First().Original);
                    dg_test["ImageResult", e.RowIndex].Value = Image.FromFile(ConfigurationManager.AppSettings["ResultImages"] + filePath.First().Result);
                }
            }
        }

        /// <summary>
        /// Fires whenever the current row changes, so the lower grid always follows the selected
        /// test.
        /// </summary>
        private void dg_test_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            var testID = Convert.ToInt32(dg_test["TestID", e.RowIndex].Value);
            BindConfiguracions(testID);
        }

        /// <summary>
        /// Binds every configuration row with this TestID; the columns set in loadGV show its Name
        /// and Value.
        /// </summary>
        private void BindConfiguracions(int testID)
        {
            var cos = _context.configurations.Where(c => c.TestID == testID);
            dg_configs.DataSource = cos;
        }

        private void btn_buscar_Click(object sender, EventArgs e)
        {
            // Filters on the test type, on correctness (an unchecked box lists the tests that are
            // not correct, not all tests), on the dates from the "De:" day through the "A:" day, and
            // on each setting pair whose name is not the empty entry.
            var desde = dp_de.Value.Date;
            // The upper bound is exclusive and set to the start of the next day. For example,
            // choosing the 3rd through the 5th gives hasta as midnight of the 6th, so a test timed
            // during the 5th is still included.
            var hasta = dp_a.Value.Date.AddDays(1);
            // The type is matched on the displayed text of cb_tpe, not on its TestTypeID value.
            var test = _context.testview.Where(co => co.IsCorrect == cb_ok.Checked && co.Type == cb_tpe.Text
                                                     && co.Date >= desde && co.Date < hasta);
            // Name list i is paired with value list i, giving four name/value pairs in order.
            var pares = new[] { cb_config1, cb_config2, cb_config3, cb_config4 }
                .Zip(new[] { cb_result1, cb_result2, cb_result3, cb_result4 }, (n, v) => new { Nombre = n.Text, Valor = v.Text });
            foreach (var par in pares.Where(p => p.Nombre != ""))
            {
                // Each kept pair adds another Where, so the conditions combine with AND. A test is
                // listed only if it has a configuration row matching every chosen name and value.
                test = test.Where(co => _context.configurations.Any(c => c.TestID == co.TestID && c.Name == par.Nombre && c.Value == par.Valor));
            }

            dg_test.DataSource = test;
        }

        /// <summary>
        /// Releases the designer components and the data context before the base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            if (disposing && _context != null)
            {
                _context.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places every control, and wires the search Click, the four name lists'
        /// SelectedIndexChanged, and the result grid's CellFormatting and RowEnter. The value lists
        /// start disabled until a name is chosen.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new GroupBox();
            this.btn_buscar = new Button();
            this.cb_result4 = new ComboBox();
            this.label9 = new Label();
            this.cb_config4 = new ComboBox();
            this.cb_result3 = new ComboBox();
            this.label8 = new Label();
            this.cb_config3 = new ComboBox();
            this.cb_result2 = new ComboBox();
            this.label7 = new Label();
            this.cb_config2 = new ComboBox();
            this.cb_result1 = new ComboBox();
            this.label6 = new Label();
            this.cb_config1 = new ComboBox();
            this.label5 = new Label();
            this.dp_a = new DateTimePicker();
            this.label4 = new Label();
            this.label3 = new Label();
            this.dp_de = new DateTimePicker();
            this.cb_ok = new CheckBox();
            this.cb_tpe = new ComboBox();
            this.label2 = new Label();
            this.label1 = new Label();
            this.dg_test = new DataGridView();
            this.label10 = new Label();
            this.dg_configs = new DataGridView();
            this.lalbel12 = new Label();
            this.groupBox1.SuspendLayout();
            ((ISupportInitialize)(this.dg_test)).BeginInit();
            ((ISupportInitialize)(this.dg_configs)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btn_buscar);
            this.groupBox1.Controls.Add(this.cb_result4);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.cb_config4);
            this.groupBox1.Controls.Add(this.cb_result3);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.cb_config3);
            this.groupBox1.Controls.Add(this.cb_result2);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.cb_config2);
            this.groupBox1.Controls.Add(this.cb_result1);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.cb_config1);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.dp_a);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.dp_de);
            this.groupBox1.Controls.Add(this.cb_ok);
            this.groupBox1.Controls.Add(this.cb_tpe);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new Point(12, 10);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(961, 166);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Buscar";
            // 
            // btn_buscar
            // 
            this.btn_buscar.Location = new Point(861, 131);
            this.btn_buscar.Name = "btn_buscar";
            this.btn_buscar.Size = new Size(75, 23);
            this.btn_buscar.TabIndex = 21;
            this.btn_buscar.Text = "Buscar";
            this.btn_buscar.UseVisualStyleBackColor = true;
            this.btn_buscar.Click += new EventHandler(this.btn_buscar_Click);
            // 
            // cb_result4
            // 
            this.cb_result4.Enabled = false;
            this.cb_result4.FormattingEnabled = true;
            this.cb_result4.Location = new Point(649, 133);
            this.cb_result4.Name = "cb_result4";
            this.cb_result4.Size = new Size(148, 21);
            this.cb_result4.TabIndex = 20;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new Point(619, 136);
            this.label9.Name = "label9";
            this.label9.Size = new Size(13, 13);
            this.label9.TabIndex = 19;
            this.label9.Text = "=";
            // 
            // cb_config4
            // 
            this.cb_config4.FormattingEnabled = true;
            this.cb_config4.Location = new Point(451, 133);
            this.cb_config4.Name = "cb_config4";
            this.cb_config4.Size = new Size(148, 21);
            this.cb_config4.TabIndex = 18;
            this.cb_config4.SelectedIndexChanged += new EventHandler(this.cb_config4_SelectedIndexChanged);
            // 
            // cb_result3
            // 
            this.cb_result3.Enabled = false;
            this.cb_result3.FormattingEnabled = true;
            this.cb_result3.Location = new Point(649, 104);
            this.cb_result3.Name = "cb_result3";
            this.cb_result3.Size = new Size(148, 21);
            this.cb_result3.TabIndex = 17;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new Point(619, 107);
            this.label8.Name = "label8";
            this.label8.Size = new Size(13, 13);
            this.label8.TabIndex = 16;
            this.label8.Text = "=";
            // 
            // cb_config3
            // 
            this.cb_config3.FormattingEnabled = true;
            this.cb_config3.Location = new Point(451, 104);
            this.cb_config3.Name = "cb_config3";
            this.cb_config3.Size = new Size(148, 21);
            this.cb_config3.TabIndex = 15;
            this.cb_config3.SelectedIndexChanged += new EventHandler(this.cb_config3_SelectedIndexChanged);
            // 
            // cb_result2
            // 
            this.cb_result2.Enabled = false;
            this.cb_result2.FormattingEnabled = true;
            this.cb_result2.Location = new Point(649, 77);
            this.cb_result2.Name = "cb_result2";
            this.cb_result2.Size = new Size(148, 21);
            this.cb_result2.TabIndex = 14;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(619, 80);
            this.label7.Name = "label7";
            this.label7.Size = new Size(13, 13);
            this.label7.TabIndex = 13;
            this.label7.Text = "=";
            // 
            // cb_config2
            // 
            this.cb_config2.FormattingEnabled = true;
            this.cb_config2.Location = new Point(451, 77);
            this.cb_config2.Name = "cb_config2";
            this.cb_config2.Size = new Size(148, 21);
            this.cb_config2.TabIndex = 12;
            this.cb_config2.SelectedIndexChanged += new EventHandler(this.cb_config2_SelectedIndexChanged);
            // 
            // cb_result1
            // 
            this.cb_result1.Enabled = false;
            this.cb_result1.FormattingEnabled = true;
            this.cb_result1.Location = new Point(649, 50);
            this.cb_result1.Name = "cb_result1";
            this.cb_result1.Size = new Size(148, 21);
            this.cb_result1.TabIndex = 11;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(619, 53);
            this.label6.Name = "label6";
            this.label6.Size = new Size(13, 13);
            this.label6.TabIndex = 10;
            this.label6.Text = "=";
            // 
            // cb_config1
            // 
            this.cb_config1.FormattingEnabled = true;
            this.cb_config1.Location = new Point(451, 50);
            this.cb_config1.Name = "cb_config1";
            this.cb_config1.Size = new Size(148, 21);
            this.cb_config1.TabIndex = 9;
            this.cb_config1.SelectedIndexChanged += new EventHandler(this.cb_config1_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(448, 27);
            this.label5.Name = "label5";
            this.label5.Size = new Size(86, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "Configuraciones:";
            // 
            // dp_a
            // 
            this.dp_a.Format = DateTimePickerFormat.Short;
            this.dp_a.Location = new Point(267, 95);
            this.dp_a.Name = "dp_a";
            this.dp_a.Size = new Size(105, 20);
            this.dp_a.TabIndex = 7;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(244, 100);
            this.label4.Name = "label4";
            this.label4.Size = new Size(17, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "A:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(103, 101);
            this.label3.Name = "label3";
            this.label3.Size = new Size(24, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "De:";
            // 
            // dp_de
            // 
            this.dp_de.Format = DateTimePickerFormat.Short;
            this.dp_de.Location = new Point(133, 95);
            this.dp_de.Name = "dp_de";
            this.dp_de.Size = new Size(105, 20);
            this.dp_de.TabIndex = 4;
            // 
            // cb_ok
            // 
            this.cb_ok.AutoSize = true;
            this.cb_ok.Location = new Point(133, 64);
            this.cb_ok.Name = "cb_ok";
            this.cb_ok.Size = new Size(15, 14);
            this.cb_ok.TabIndex = 3;
            this.cb_ok.UseVisualStyleBackColor = true;
            // 
            // cb_tpe
            // 
            this.cb_tpe.FormattingEnabled = true;
            this.cb_tpe.Location = new Point(133, 24);
            this.cb_tpe.Name = "cb_tpe";
            this.cb_tpe.Size = new Size(159, 21);
            this.cb_tpe.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(27, 64);
            this.label2.Name = "label2";
            this.label2.Size = new Size(100, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Resultado correcto:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(61, 27);
            this.label1.Name = "label1";
            this.label1.Size = new Size(66, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Tipo de test:";
            // 
            // dg_test
            // 
            this.dg_test.AllowUserToAddRows = false;
            this.dg_test.AllowUserToDeleteRows = false;
            this.dg_test.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dg_test.Location = new Point(12, 209);
            this.dg_test.Name = "dg_test";
            this.dg_test.ReadOnly = true;
            this.dg_test.Size = new Size(961, 180);
            this.dg_test.TabIndex = 1;
            this.dg_test.CellFormatting += new DataGridViewCellFormattingEventHandler(this.dg_test_CellFormatting);
            this.dg_test.RowEnter += new DataGridViewCellEventHandler(this.dg_test_RowEnter);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new Point(12, 193);
            this.label10.Name = "label10";
            this.label10.Size = new Size(63, 13);
            this.label10.TabIndex = 22;
            this.label10.Text = "Resultados:";
            // 
            // dg_configs
            // 
            this.dg_configs.AllowUserToAddRows = false;
            this.dg_configs.AllowUserToDeleteRows = false;
            this.dg_configs.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dg_configs.Location = new Point(15, 428);
            this.dg_configs.Name = "dg_configs";
            this.dg_configs.ReadOnly = true;
            this.dg_configs.Size = new Size(961, 180);
            this.dg_configs.TabIndex = 23;
            // 
            // lalbel12
            // 
            this.lalbel12.AutoSize = true;
            this.lalbel12.Location = new Point(12, 412);
            this.lalbel12.Name = "lalbel12";
            this.lalbel12.Size = new Size(86, 13);
            this.lalbel12.TabIndex = 24;
            this.lalbel12.Text = "Configuraciones:";
            // 
            // TestViewer
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(985, 620);
            this.Controls.Add(this.lalbel12);
            this.Controls.Add(this.dg_configs);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.dg_test);
            this.Controls.Add(this.groupBox1);
            this.Name = "TestViewer";
            this.Text = "Test viewer";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((ISupportInitialize)(this.dg_test)).EndInit();
            ((ISupportInitialize)(this.dg_configs)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
