namespace vFactory
{
    partial class Meter
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Meter));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.factoryTagPicker1 = new vFactory.FactoryTagPicker();
            this.p6 = new vFactory.ButtonToolbar();
            this.b6 = new vFactory.ButtonToolbar();
            this.g6 = new vFactory.ButtonToolbar();
            this.y6 = new vFactory.ButtonToolbar();
            this.o6 = new vFactory.ButtonToolbar();
            this.r6 = new vFactory.ButtonToolbar();
            this.p5 = new vFactory.ButtonToolbar();
            this.b5 = new vFactory.ButtonToolbar();
            this.g5 = new vFactory.ButtonToolbar();
            this.y5 = new vFactory.ButtonToolbar();
            this.o5 = new vFactory.ButtonToolbar();
            this.r5 = new vFactory.ButtonToolbar();
            this.p4 = new vFactory.ButtonToolbar();
            this.b4 = new vFactory.ButtonToolbar();
            this.g4 = new vFactory.ButtonToolbar();
            this.y4 = new vFactory.ButtonToolbar();
            this.o4 = new vFactory.ButtonToolbar();
            this.r4 = new vFactory.ButtonToolbar();
            this.p3 = new vFactory.ButtonToolbar();
            this.b3 = new vFactory.ButtonToolbar();
            this.g3 = new vFactory.ButtonToolbar();
            this.y3 = new vFactory.ButtonToolbar();
            this.o3 = new vFactory.ButtonToolbar();
            this.r3 = new vFactory.ButtonToolbar();
            this.p2 = new vFactory.ButtonToolbar();
            this.b2 = new vFactory.ButtonToolbar();
            this.g2 = new vFactory.ButtonToolbar();
            this.y2 = new vFactory.ButtonToolbar();
            this.o2 = new vFactory.ButtonToolbar();
            this.r2 = new vFactory.ButtonToolbar();
            this.p1 = new vFactory.ButtonToolbar();
            this.b1 = new vFactory.ButtonToolbar();
            this.g1 = new vFactory.ButtonToolbar();
            this.y1 = new vFactory.ButtonToolbar();
            this.o1 = new vFactory.ButtonToolbar();
            this.r1 = new vFactory.ButtonToolbar();
            this.okCancelHelp1 = new Renrorio.OKCancelHelp();
            this.label3 = new System.Windows.Forms.Label();
            this.tpMin = new Renrorio.tagPicker();
            this.tp1 = new Renrorio.tagPicker();
            this.tp3 = new Renrorio.tagPicker();
            this.tp2 = new Renrorio.tagPicker();
            this.tp5 = new Renrorio.tagPicker();
            this.tp4 = new Renrorio.tagPicker();
            this.tp6 = new Renrorio.tagPicker();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(195, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(57, 13);
            this.label1.TabIndex = 15;
            this.label1.Text = "Select Tag";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 74);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(47, 13);
            this.label2.TabIndex = 20;
            this.label2.Text = "Minimum";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(46, 107);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(13, 13);
            this.label5.TabIndex = 23;
            this.label5.Text = "1";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(46, 139);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(13, 13);
            this.label6.TabIndex = 31;
            this.label6.Text = "2";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(45, 171);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(13, 13);
            this.label7.TabIndex = 39;
            this.label7.Text = "3";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(46, 203);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(13, 13);
            this.label8.TabIndex = 47;
            this.label8.Text = "4";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(46, 235);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(13, 13);
            this.label9.TabIndex = 55;
            this.label9.Text = "5";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(139, 91);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(12, 13);
            this.label4.TabIndex = 63;
            this.label4.Text = "}";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(139, 123);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(12, 13);
            this.label10.TabIndex = 64;
            this.label10.Text = "}";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(139, 155);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(12, 13);
            this.label11.TabIndex = 65;
            this.label11.Text = "}";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(139, 187);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(12, 13);
            this.label12.TabIndex = 66;
            this.label12.Text = "}";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(139, 219);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(12, 13);
            this.label13.TabIndex = 67;
            this.label13.Text = "}";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(139, 251);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(12, 13);
            this.label14.TabIndex = 76;
            this.label14.Text = "}";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(46, 267);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(13, 13);
            this.label15.TabIndex = 68;
            this.label15.Text = "6";
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // factoryTagPicker1
            // 
            this.factoryTagPicker1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this.factoryTagPicker1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.factoryTagPicker1.Location = new System.Drawing.Point(30, 29);
            this.factoryTagPicker1.Name = "factoryTagPicker1";
            this.factoryTagPicker1.Size = new System.Drawing.Size(330, 23);
            this.factoryTagPicker1.TabIndex = 77;
            // 
            // p6
            // 
            this.p6.ActionImageList = null;
            this.p6.BackColor = System.Drawing.Color.Transparent;
            this.p6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.p6.BNImage = global::vFactory.Properties.Resources.LightPurple;
            this.p6.isCheckBoxType = true;
            this.p6.lightColor = System.Drawing.Color.Empty;
            this.p6.Location = new System.Drawing.Point(151, 242);
            this.p6.Margin = new System.Windows.Forms.Padding(0);
            this.p6.Name = "p6";
            this.p6.Size = new System.Drawing.Size(32, 32);
            this.p6.TabIndex = 75;
            this.p6.TheButtonType = vFactory.ButtonToolbar.ButtonType.Other;
            // 
            // b6
            // 
            this.b6.ActionImageList = null;
            this.b6.BackColor = System.Drawing.Color.Transparent;
            this.b6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.b6.BNImage = global::vFactory.Properties.Resources.LightBlue;
            this.b6.isCheckBoxType = true;
            this.b6.lightColor = System.Drawing.Color.Empty;
            this.b6.Location = new System.Drawing.Point(183, 242);
            this.b6.Margin = new System.Windows.Forms.Padding(0);
            this.b6.Name = "b6";
            this.b6.Size = new System.Drawing.Size(32, 32);
            this.b6.TabIndex = 74;
            this.b6.TheButtonType = vFactory.ButtonToolbar.ButtonType.Other;
            // 
            // g6
            // 
            this.g6.ActionImageList = null;
            this.g6.BackColor = System.Drawing.Color.Transparent;
            this.g6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.g6.BNImage = global::vFactory.Properties.Resources.LightGreen;
            this.g6.isCheckBoxType = true;
            this.g6.lightColor = System.Drawing.Color.Empty;
            this.g6.Location = new System.Drawing.Point(215, 242);
            this.g6.Margin = new System.Windows.Forms.Padding(0);
            this.g6.Name = "g6";
            this.g6.Size = new System.Drawing.Size(32, 32);
            this.g6.TabIndex = 73;
            this.g6.TheButtonType = vFactory.ButtonToolbar.ButtonType.Other;
            // 
            // y6
            // 
            this.y6.ActionImageList = null;
            this.y6.BackColor = System.Drawing.Color.Transparent;
            this.y6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.y6.BNImage = global::vFactory.Properties.Resources.LightYellow;
            this.y6.isCheckBoxType = true;
            this.y6.lightColor = System.Drawing.Color.Empty;
            this.y6.Location = new System.Drawing.Point(247, 242);
            this.y6.Margin = new System.Windows.Forms.Padding(0);
            this.y6.Name = "y6";
            this.y6.Size = new System.Drawing.Size(32, 32);
            this.y6.TabIndex = 72;
            this.y6.TheButtonType = vFactory.ButtonToolbar.ButtonType.Other;
            // 
            // o6
            // 
            this.o6.ActionImageList = null;
            this.o6.BackColor = System.Drawing.Color.Transparent;
            this.o6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.o6.BNImage = global::vFactory.Properties.Resources.LightOrange;
            this.o6.isCheckBoxType = true;
            this.o6.lightColor = System.Drawing.Color.Empty;
            this.o6.Location = new System.Drawing.Point(279, 242);
            this.o6.Margin = new System.Windows.Forms.Padding(0);
            this.o6.Name = "o6";
            this.o6.Size = new System.Drawing.Size(32, 32);
            this.o6.TabIndex = 71;
            this.o6.TheButtonType = vFactory.ButtonToolbar.ButtonType.Other;
            // 
            // r6
            // 
            this.r6.ActionImageList = null;
            this.r6.BackColor = System.Drawing.Color.Transparent;
            this.r6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.r6.BNImage = global::vFactory.Properties.Resources.LightRed;
            this.r6.isCheckBoxType = true;
            this.r6.lightColor = System.Drawing.Color.Empty;
            this.r6.Location = new System.Drawing.Point(311, 242);
            this.r6.Margin = new System.Windows.Forms.Padding(0);
            this.r6.Name = "r6";
            this.r6.Size = new System.Drawing.Size(32, 32);
            this.r6.TabIndex = 70;
            this.r6.TheButtonType = vFactory.ButtonToolbar.ButtonType.Other;
            // 
            // p5
            // 
            this.p5.ActionImageList = null;
            this.p5.BackColor = System.Drawing.Color.Transparent;
            this.p5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.p5.BNImage = global::vFactory.Properties.Resources.LightPurple;
            this.p5.isCheckBoxType = true;
            this.p5.lightColor = System.Drawing.Color.Empty;
            this.p5.Location = new System.Drawing.Point(151, 210);
            this.p5.Margin = new System.Windows.Forms.Padding(0);
            this.p5.Name = "p5";
            this.p5.Size = new System.Drawing.Size(32, 32);
            this.p5.TabIndex = 62;
            this.p5.TheButtonType = vFactory.ButtonToolbar.ButtonType.Other;
            // 
            // b5
            // 
            this.b5.ActionImageList = null;
            this.b5.BackColor = System.Drawing.Color.Transparent;
            this.b5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.b5.BNImage = global::vFactory.Properties.Resources.LightBlue;
            this.b5.isCheckBoxType = true;
            this.b5.lightColor = System.Drawing.Color.Empty;
            this.b5.Location = new System.Drawing.Point(183, 210);
            this.b5.Margin = new System.Windows.Forms.Padding(0);
            this.b5.Name = "b5";
            this.b5.Size = new System.Drawing.Size(32, 32);
            this.b5.TabIndex = 61;
            this.b5.TheButtonType = vFactory.ButtonToolbar.ButtonType.Other;
            // 
            // g5
            // 
            this.g5.ActionImageList = null;
            this.g5.BackColor = System.Drawing.Color.Transparent;
            this.g5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.g5.BNImage = global::vFactory.Properties.Resources.LightGreen;
            this.g5.isCheckBoxType = true;
            this.g5.lightColor = System.Drawing.Color.Empty;
            this.g5.Location = new System.Drawing.Point(215, 210);
            this.g5.Margin = new System.Windows.Forms.Padding(0);
            this.g5.Name = "g5";
            this.g5.Size = new System.Drawing.Size(32, 32);
            this.g5.TabIndex = 60;
            this.g5.TheButtonType = vFactory.ButtonToolbar.ButtonType.Other;
            // 
            // y5
            // 
            this.y5.ActionImageList = null;
            this.y5.BackColor = System.Drawing.Color.Transparent;
            this.y5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.y5.BNImage = global::vFactory.Properties.Resources.LightYellow;
            this.y5.isCheckBoxType = true;
            this.y5.lightColor = System.Drawing.Color.Empty;
            this.y5.Location = new System.Drawing.Point(247, 210);
            this.y5.Margin = new System.Windows.Forms.Padding(0);
            this.y5.Name = "y5";
            this.y5.Size = new System.Drawing.Size(32, 32);
            this.y5.TabIndex = 59;
            this.y5.TheButtonType = vFactory.ButtonToolbar.ButtonType.Other;
            // 
            // o5
            // 
            this.o5.ActionImageList = null;
            this.o5.BackColor = System.Drawing.Color.Transparent;
            this.o5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.o5.BNImage = global::vFactory.Properties.Resources.LightOrange;
            this.o5.isCheckBoxType = true;
            this.o5.lightColor = System.Drawing.Color.Empty;
            this.o5.Location = new System.Drawing.Point(279, 210);
            this.o5.Margin = new System.Windows.Forms.Padding(0);
            this.o5.Name = "o5";
            this.o5.Size = new System.Drawing.Size(32, 32);
            this.o5.TabIndex = 58;
            this.o5.TheButtonType = vFactory.ButtonToolbar.ButtonType.Other;
            // 
            // r5
            // 
            this.r5.ActionImageList = null;
            this.r5.BackColor = System.Drawing.Color.Transparent;
            this.r5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.r5.BNImage = global::vFactory.Properties.Resources.LightRed;
            this.r5.isCheckBoxType = true;
            this.r5.lightColor = System.Drawing.Color.Empty;
            this.r5.Location = new System.Drawing.Point(311, 210);
            this.r5.Margin = new System.Windows.Forms.Padding(0);
            this.r5.Name = "r5";
            this.r5.Size = new System.Drawing.Size(32, 32);
            this.r5.TabIndex = 57;
            this.r5.TheButtonType = vFactory.ButtonToolbar.ButtonType.Other;
            // 
            // p4
            // 
            this.p4.ActionImageList = null;
            this.p4.BackColor = System.Drawing.Color.Transparent;
            this.p4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.p4.BNImage = global::vFactory.Properties.Resources.LightPurple;
            this.p4.isCheckBoxType = true;
            this.p4.lightColor = System.Drawing.Color.Empty;
            this.p4.Location = new System.Drawing.Point(151, 178);
            this.p4.Margin = new System.Windows.Forms.Padding(0);
            this.p4.Name = "p4";
            this.p4.Size = new System.Drawing.Size(32, 32);
            this.p4.TabIndex = 54;
            this.p4.TheButtonType = vFactory.ButtonToolbar.ButtonType.Other;
            // 
            // b4
            // 
            this.b4.ActionImageList = null;
            this.b4.BackColor = System.Drawing.Color.Transparent;
            this.b4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.b4.BNImage = global::vFactory.Properties.Resources.LightBlue;
            this.b4.isCheckBoxType = true;
            this.b4.lightColor = System.Drawing.Color.Empty;
            this.b4.Location = new System.Drawing.Point(183, 178);
            this.b4.Margin = new System.Windows.Forms.Padding(0);
            this.b4.Name = "b4";
            this.b4.Size = new System.Drawing.Size(32, 32);
            this.b4.TabIndex = 53;
            this.b4.TheButtonType = vFactory.ButtonToolbar.ButtonType.Other;
            // 
            // g4
            // 
            this.g4.ActionImageList = null;
            this.g4.BackColor = System.Drawing.Color.Transparent;
            this.g4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.g4.BNImage = global::vFactory.Properties.Resources.LightGreen;
            this.g4.isCheckBoxType = true;
            this.g4.lightColor = System.Drawing.Color.Empty;
            this.g4.Location = new System.Drawing.Point(215, 178);
            this.g4.Margin = new System.Windows.Forms.Padding(0);
            this.g4.Name = "g4";
            this.g4.Size = new System.Drawing.Size(32, 32);
            this.g4.TabIndex = 52;
            this.g4.TheButtonType = vFactory.ButtonToolbar.ButtonType.Other;
            // 
            // y4
            // 
            this.y4.ActionImageList = null;
            this.y4.BackColor = System.Drawing.Color.Transparent;
            this.y4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.y4.BNImage = global::vFactory.Properties.Resources.LightYellow;
            this.y4.isCheckBoxType = true;
            this.y4.lightColor = System.Drawing.Color.Empty;
            this.y4.Location = new System.Drawing.Point(247, 178);
            this.y4.Margin = new System.Windows.Forms.Padding(0);
            this.y4.Name = "y4";
            this.y4.Size = new System.Drawing.Size(32, 32);
            this.y4.TabIndex = 51;
            this.y4.TheButtonType = vFactory.ButtonToolbar.ButtonType.Other;
            // 
            // o4
            // 
            this.o4.ActionImageList = null;
            this.o4.BackColor = System.Drawing.Color.Transparent;
            this.o4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.o4.BNImage = global::vFactory.Properties.Resources.LightOrange;
            this.o4.isCheckBoxType = true;
            this.o4.lightColor = System.Drawing.Color.Empty;
            this.o4.Location = new System.Drawing.Point(279, 178);
            this.o4.Margin = new System.Windows.Forms.Padding(0);
            this.o4.Name = "o4";
            this.o4.Size = new System.Drawing.Size(32, 32);
            this.o4.TabIndex = 50;
            this.o4.TheButtonType = vFactory.ButtonToolbar.ButtonType.Other;
            // 
            // r4
            // 
            this.r4.ActionImageList = null;
            this.r4.BackColor = System.Drawing.Color.Transparent;
            this.r4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.r4.BNImage = global::vFactory.Properties.Resources.LightRed;
            this.r4.isCheckBoxType = true;
            this.r4.lightColor = System.Drawing.Color.Empty;
            this.r4.Location = new System.Drawing.Point(311, 178);
            this.r4.Margin = new System.Windows.Forms.Padding(0);
            this.r4.Name = "r4";
            this.r4.Size = new System.Drawing.Size(32, 32);
            this.r4.TabIndex = 49;
            this.r4.TheButtonType = vFactory.ButtonToolbar.ButtonType.Other;
            // 
            // p3
            // 
            this.p3.ActionImageList = null;
            this.p3.BackColor = System.Drawing.Color.Transparent;
            this.p3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.p3.BNImage = global::vFactory.Properties.Resources.LightPurple;
            this.p3.isCheckBoxType = true;
            this.p3.lightColor = System.Drawing.Color.Empty;
            this.p3.Location = new System.Drawing.Point(150, 146);
            this.p3.Margin = new System.Windows.Forms.Padding(0);
            this.p3.Name = "p3";
            this.p3.Size = new System.Drawing.Size(32, 32);
            this.p3.TabIndex = 46;
            this.p3.TheButtonType = vFactory.ButtonToolbar.ButtonType.Other;
            // 
            // b3
            // 
            this.b3.ActionImageList = null;
            this.b3.BackColor = System.Drawing.Color.Transparent;
            this.b3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.b3.BNImage = global::vFactory.Properties.Resources.LightBlue;
            this.b3.isCheckBoxType = true;
            this.b3.lightColor = System.Drawing.Color.Empty;
            this.b3.Location = new System.Drawing.Point(182, 146);
            this.b3.Margin = new System.Windows.Forms.Padding(0);
            this.b3.Name = "b3";
            this.b3.Size = new System.Drawing.Size(32, 32);
            this.b3.TabIndex = 45;
            this.b3.TheButtonType = vFactory.ButtonToolbar.ButtonType.Other;
            // 
            // g3
            // 
            this.g3.ActionImageList = null;
            this.g3.BackColor = System.Drawing.Color.Transparent;
            this.g3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.g3.BNImage = global::vFactory.Properties.Resources.LightGreen;
            this.g3.isCheckBoxType = true;
            this.g3.lightColor = System.Drawing.Color.Empty;
            this.g3.Location = new System.Drawing.Point(214, 146);
            this.g3.Margin = new System.Windows.Forms.Padding(0);
            this.g3.Name = "g3";
            this.g3.Size = new System.Drawing.Size(32, 32);
            this.g3.TabIndex = 44;
            this.g3.TheButtonType = vFactory.ButtonToolbar.ButtonType.Other;
            // 
            // y3
            // 
            this.y3.ActionImageList = null;
            this.y3.BackColor = System.Drawing.Color.Transparent;
            this.y3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.y3.BNImage = global::vFactory.Properties.Resources.LightYellow;
            this.y3.isCheckBoxType = true;
            this.y3.lightColor = System.Drawing.Color.Empty;
            this.y3.Location = new System.Drawing.Point(246, 146);
            this.y3.Margin = new System.Windows.Forms.Padding(0);
            this.y3.Name = "y3";
            this.y3.Size = new System.Drawing.Size(32, 32);
            this.y3.TabIndex = 43;
            this.y3.TheButtonType = vFactory.ButtonToolbar.ButtonType.Other;
            // 
            // o3
            // 
            this.o3.ActionImageList = null;
            this.o3.BackColor = System.Drawing.Color.Transparent;
            this.o3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.o3.BNImage = global::vFactory.Properties.Resources.LightOrange;
            this.o3.isCheckBoxType = true;
            this.o3.lightColor = System.Drawing.Color.Empty;
            this.o3.Location = new System.Drawing.Point(278, 146);
            this.o3.Margin = new System.Windows.Forms.Padding(0);
            this.o3.Name = "o3";
            this.o3.Size = new System.Drawing.Size(32, 32);
            this.o3.TabIndex = 42;
            this.o3.TheButtonType = vFactory.ButtonToolbar.ButtonType.Other;
            // 
            // r3
            // 
            this.r3.ActionImageList = null;
            this.r3.BackColor = System.Drawing.Color.Transparent;
            this.r3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.r3.BNImage = global::vFactory.Properties.Resources.LightRed;
            this.r3.isCheckBoxType = true;
            this.r3.lightColor = System.Drawing.Color.Empty;
            this.r3.Location = new System.Drawing.Point(310, 146);
            this.r3.Margin = new System.Windows.Forms.Padding(0);
            this.r3.Name = "r3";
            this.r3.Size = new System.Drawing.Size(32, 32);
            this.r3.TabIndex = 41;
            this.r3.TheButtonType = vFactory.ButtonToolbar.ButtonType.Other;
            // 
            // p2
            // 
            this.p2.ActionImageList = null;
            this.p2.BackColor = System.Drawing.Color.Transparent;
            this.p2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.p2.BNImage = global::vFactory.Properties.Resources.LightPurple;
            this.p2.isCheckBoxType = true;
            this.p2.lightColor = System.Drawing.Color.Empty;
            this.p2.Location = new System.Drawing.Point(151, 114);
            this.p2.Margin = new System.Windows.Forms.Padding(0);
            this.p2.Name = "p2";
            this.p2.Size = new System.Drawing.Size(32, 32);
            this.p2.TabIndex = 38;
            this.p2.TheButtonType = vFactory.ButtonToolbar.ButtonType.Other;
            // 
            // b2
            // 
            this.b2.ActionImageList = null;
            this.b2.BackColor = System.Drawing.Color.Transparent;
            this.b2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.b2.BNImage = global::vFactory.Properties.Resources.LightBlue;
            this.b2.isCheckBoxType = true;
            this.b2.lightColor = System.Drawing.Color.Empty;
            this.b2.Location = new System.Drawing.Point(183, 114);
            this.b2.Margin = new System.Windows.Forms.Padding(0);
            this.b2.Name = "b2";
            this.b2.Size = new System.Drawing.Size(32, 32);
            this.b2.TabIndex = 37;
            this.b2.TheButtonType = vFactory.ButtonToolbar.ButtonType.Other;
            // 
            // g2
            // 
            this.g2.ActionImageList = null;
            this.g2.BackColor = System.Drawing.Color.Transparent;
            this.g2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.g2.BNImage = global::vFactory.Properties.Resources.LightGreen;
            this.g2.isCheckBoxType = true;
            this.g2.lightColor = System.Drawing.Color.Empty;
            this.g2.Location = new System.Drawing.Point(215, 114);
            this.g2.Margin = new System.Windows.Forms.Padding(0);
            this.g2.Name = "g2";
            this.g2.Size = new System.Drawing.Size(32, 32);
            this.g2.TabIndex = 36;
            this.g2.TheButtonType = vFactory.ButtonToolbar.ButtonType.Other;
            // 
            // y2
            // 
            this.y2.ActionImageList = null;
            this.y2.BackColor = System.Drawing.Color.Transparent;
            this.y2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.y2.BNImage = global::vFactory.Properties.Resources.LightYellow;
            this.y2.isCheckBoxType = true;
            this.y2.lightColor = System.Drawing.Color.Empty;
            this.y2.Location = new System.Drawing.Point(247, 114);
            this.y2.Margin = new System.Windows.Forms.Padding(0);
            this.y2.Name = "y2";
            this.y2.Size = new System.Drawing.Size(32, 32);
            this.y2.TabIndex = 35;
            this.y2.TheButtonType = vFactory.ButtonToolbar.ButtonType.Other;
            // 
            // o2
            // 
            this.o2.ActionImageList = null;
            this.o2.BackColor = System.Drawing.Color.Transparent;
            this.o2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.o2.BNImage = global::vFactory.Properties.Resources.LightOrange;
            this.o2.isCheckBoxType = true;
            this.o2.lightColor = System.Drawing.Color.Empty;
            this.o2.Location = new System.Drawing.Point(279, 114);
            this.o2.Margin = new System.Windows.Forms.Padding(0);
            this.o2.Name = "o2";
            this.o2.Size = new System.Drawing.Size(32, 32);
            this.o2.TabIndex = 34;
            this.o2.TheButtonType = vFactory.ButtonToolbar.ButtonType.Other;
            // 
            // r2
            // 
            this.r2.ActionImageList = null;
            this.r2.BackColor = System.Drawing.Color.Transparent;
            this.r2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.r2.BNImage = global::vFactory.Properties.Resources.LightRed;
            this.r2.isCheckBoxType = true;
            this.r2.lightColor = System.Drawing.Color.Empty;
            this.r2.Location = new System.Drawing.Point(311, 114);
            this.r2.Margin = new System.Windows.Forms.Padding(0);
            this.r2.Name = "r2";
            this.r2.Size = new System.Drawing.Size(32, 32);
            this.r2.TabIndex = 33;
            this.r2.TheButtonType = vFactory.ButtonToolbar.ButtonType.Other;
            // 
            // p1
            // 
            this.p1.ActionImageList = null;
            this.p1.BackColor = System.Drawing.Color.Transparent;
            this.p1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.p1.BNImage = global::vFactory.Properties.Resources.LightPurple;
            this.p1.isCheckBoxType = true;
            this.p1.lightColor = System.Drawing.Color.Empty;
            this.p1.Location = new System.Drawing.Point(151, 82);
            this.p1.Margin = new System.Windows.Forms.Padding(0);
            this.p1.Name = "p1";
            this.p1.Size = new System.Drawing.Size(32, 32);
            this.p1.TabIndex = 30;
            this.p1.TheButtonType = vFactory.ButtonToolbar.ButtonType.Other;
            // 
            // b1
            // 
            this.b1.ActionImageList = null;
            this.b1.BackColor = System.Drawing.Color.Transparent;
            this.b1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.b1.BNImage = global::vFactory.Properties.Resources.LightBlue;
            this.b1.isCheckBoxType = true;
            this.b1.lightColor = System.Drawing.Color.Empty;
            this.b1.Location = new System.Drawing.Point(183, 82);
            this.b1.Margin = new System.Windows.Forms.Padding(0);
            this.b1.Name = "b1";
            this.b1.Size = new System.Drawing.Size(32, 32);
            this.b1.TabIndex = 29;
            this.b1.TheButtonType = vFactory.ButtonToolbar.ButtonType.Other;
            // 
            // g1
            // 
            this.g1.ActionImageList = null;
            this.g1.BackColor = System.Drawing.Color.Transparent;
            this.g1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.g1.BNImage = global::vFactory.Properties.Resources.LightGreen;
            this.g1.isCheckBoxType = true;
            this.g1.lightColor = System.Drawing.Color.Empty;
            this.g1.Location = new System.Drawing.Point(215, 82);
            this.g1.Margin = new System.Windows.Forms.Padding(0);
            this.g1.Name = "g1";
            this.g1.Size = new System.Drawing.Size(32, 32);
            this.g1.TabIndex = 28;
            this.g1.TheButtonType = vFactory.ButtonToolbar.ButtonType.Other;
            // 
            // y1
            // 
            this.y1.ActionImageList = null;
            this.y1.BackColor = System.Drawing.Color.Transparent;
            this.y1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.y1.BNImage = global::vFactory.Properties.Resources.LightYellow;
            this.y1.isCheckBoxType = true;
            this.y1.lightColor = System.Drawing.Color.Empty;
            this.y1.Location = new System.Drawing.Point(247, 82);
            this.y1.Margin = new System.Windows.Forms.Padding(0);
            this.y1.Name = "y1";
            this.y1.Size = new System.Drawing.Size(32, 32);
            this.y1.TabIndex = 27;
            this.y1.TheButtonType = vFactory.ButtonToolbar.ButtonType.Other;
            // 
            // o1
            // 
            this.o1.ActionImageList = null;
            this.o1.BackColor = System.Drawing.Color.Transparent;
            this.o1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.o1.BNImage = global::vFactory.Properties.Resources.LightOrange;
            this.o1.isCheckBoxType = true;
            this.o1.lightColor = System.Drawing.Color.Empty;
            this.o1.Location = new System.Drawing.Point(279, 82);
            this.o1.Margin = new System.Windows.Forms.Padding(0);
            this.o1.Name = "o1";
            this.o1.Size = new System.Drawing.Size(32, 32);
            this.o1.TabIndex = 26;
            this.o1.TheButtonType = vFactory.ButtonToolbar.ButtonType.Other;
            // 
            // r1
            // 
            this.r1.ActionImageList = null;
            this.r1.BackColor = System.Drawing.Color.Transparent;
            this.r1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.r1.BNImage = global::vFactory.Properties.Resources.LightRed;
            this.r1.isCheckBoxType = true;
            this.r1.lightColor = System.Drawing.Color.Empty;
            this.r1.Location = new System.Drawing.Point(311, 82);
            this.r1.Margin = new System.Windows.Forms.Padding(0);
            this.r1.Name = "r1";
            this.r1.Size = new System.Drawing.Size(32, 32);
            this.r1.TabIndex = 25;
            this.r1.TheButtonType = vFactory.ButtonToolbar.ButtonType.Other;
            // 
            // okCancelHelp1
            // 
            this.okCancelHelp1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this.okCancelHelp1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.okCancelHelp1.Font = new System.Drawing.Font("Tahoma", 9F);
            this.okCancelHelp1.IncludeDeleteButton = false;
            this.okCancelHelp1.Location = new System.Drawing.Point(0, 311);
            this.okCancelHelp1.Name = "okCancelHelp1";
            this.okCancelHelp1.Size = new System.Drawing.Size(397, 28);
            this.okCancelHelp1.TabIndex = 13;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(29, 15);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(86, 13);
            this.label3.TabIndex = 14;
            this.label3.Text = "Select Controller";
            this.label3.Visible = false;
            // 
            // tpMin
            // 
            this.tpMin.BackColor = System.Drawing.Color.White;
            this.tpMin.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tpMin.ForeColor = System.Drawing.Color.White;
            this.tpMin.Location = new System.Drawing.Point(61, 71);
            this.tpMin.Name = "tpMin";
            this.tpMin.Size = new System.Drawing.Size(75, 23);
            this.tpMin.TabIndex = 85;
            // 
            // tp1
            // 
            this.tp1.BackColor = System.Drawing.Color.White;
            this.tp1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tp1.ForeColor = System.Drawing.Color.White;
            this.tp1.Location = new System.Drawing.Point(61, 104);
            this.tp1.Name = "tp1";
            this.tp1.Size = new System.Drawing.Size(75, 23);
            this.tp1.TabIndex = 86;
            // 
            // tp3
            // 
            this.tp3.BackColor = System.Drawing.Color.White;
            this.tp3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tp3.ForeColor = System.Drawing.Color.White;
            this.tp3.Location = new System.Drawing.Point(61, 169);
            this.tp3.Name = "tp3";
            this.tp3.Size = new System.Drawing.Size(75, 23);
            this.tp3.TabIndex = 88;
            // 
            // tp2
            // 
            this.tp2.BackColor = System.Drawing.Color.White;
            this.tp2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tp2.ForeColor = System.Drawing.Color.White;
            this.tp2.Location = new System.Drawing.Point(61, 136);
            this.tp2.Name = "tp2";
            this.tp2.Size = new System.Drawing.Size(75, 23);
            this.tp2.TabIndex = 87;
            // 
            // tp5
            // 
            this.tp5.BackColor = System.Drawing.Color.White;
            this.tp5.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tp5.ForeColor = System.Drawing.Color.White;
            this.tp5.Location = new System.Drawing.Point(61, 233);
            this.tp5.Name = "tp5";
            this.tp5.Size = new System.Drawing.Size(75, 23);
            this.tp5.TabIndex = 90;
            // 
            // tp4
            // 
            this.tp4.BackColor = System.Drawing.Color.White;
            this.tp4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tp4.ForeColor = System.Drawing.Color.White;
            this.tp4.Location = new System.Drawing.Point(61, 200);
            this.tp4.Name = "tp4";
            this.tp4.Size = new System.Drawing.Size(75, 23);
            this.tp4.TabIndex = 89;
            // 
            // tp6
            // 
            this.tp6.BackColor = System.Drawing.Color.White;
            this.tp6.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tp6.ForeColor = System.Drawing.Color.White;
            this.tp6.Location = new System.Drawing.Point(61, 264);
            this.tp6.Name = "tp6";
            this.tp6.Size = new System.Drawing.Size(75, 23);
            this.tp6.TabIndex = 91;
            // 
            // Meter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this.ClientSize = new System.Drawing.Size(397, 339);
            this.Controls.Add(this.tp6);
            this.Controls.Add(this.tp5);
            this.Controls.Add(this.tp4);
            this.Controls.Add(this.tp3);
            this.Controls.Add(this.tp2);
            this.Controls.Add(this.tp1);
            this.Controls.Add(this.tpMin);
            this.Controls.Add(this.factoryTagPicker1);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.p6);
            this.Controls.Add(this.b6);
            this.Controls.Add(this.g6);
            this.Controls.Add(this.y6);
            this.Controls.Add(this.o6);
            this.Controls.Add(this.r6);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.p5);
            this.Controls.Add(this.b5);
            this.Controls.Add(this.g5);
            this.Controls.Add(this.y5);
            this.Controls.Add(this.o5);
            this.Controls.Add(this.r5);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.p4);
            this.Controls.Add(this.b4);
            this.Controls.Add(this.g4);
            this.Controls.Add(this.y4);
            this.Controls.Add(this.o4);
            this.Controls.Add(this.r4);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.p3);
            this.Controls.Add(this.b3);
            this.Controls.Add(this.g3);
            this.Controls.Add(this.y3);
            this.Controls.Add(this.o3);
            this.Controls.Add(this.r3);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.p2);
            this.Controls.Add(this.b2);
            this.Controls.Add(this.g2);
            this.Controls.Add(this.y2);
            this.Controls.Add(this.o2);
            this.Controls.Add(this.r2);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.p1);
            this.Controls.Add(this.b1);
            this.Controls.Add(this.g1);
            this.Controls.Add(this.y1);
            this.Controls.Add(this.o1);
            this.Controls.Add(this.r1);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.okCancelHelp1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.White;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Meter";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Meter";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.Meter_Paint);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Meter_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Renrorio.OKCancelHelp okCancelHelp1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label5;
        private ButtonToolbar p1;
        private ButtonToolbar b1;
        private ButtonToolbar g1;
        private ButtonToolbar y1;
        private ButtonToolbar o1;
        private ButtonToolbar r1;
        private ButtonToolbar p2;
        private ButtonToolbar b2;
        private ButtonToolbar g2;
        private ButtonToolbar y2;
        private ButtonToolbar o2;
        private ButtonToolbar r2;
        private System.Windows.Forms.Label label6;
        private ButtonToolbar p3;
        private ButtonToolbar b3;
        private ButtonToolbar g3;
        private ButtonToolbar y3;
        private ButtonToolbar o3;
        private ButtonToolbar r3;
        private System.Windows.Forms.Label label7;
        private ButtonToolbar p4;
        private ButtonToolbar b4;
        private ButtonToolbar g4;
        private ButtonToolbar y4;
        private ButtonToolbar o4;
        private ButtonToolbar r4;
        private System.Windows.Forms.Label label8;
        private ButtonToolbar p5;
        private ButtonToolbar b5;
        private ButtonToolbar g5;
        private ButtonToolbar y5;
        private ButtonToolbar o5;
        private ButtonToolbar r5;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private ButtonToolbar p6;
        private ButtonToolbar b6;
        private ButtonToolbar g6;
        private ButtonToolbar y6;
        private ButtonToolbar o6;
        private ButtonToolbar r6;
        private System.Windows.Forms.Label label15;
        private FactoryTagPicker factoryTagPicker1;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.Label label3;
        private Renrorio.tagPicker tp6;
        private Renrorio.tagPicker tp5;
        private Renrorio.tagPicker tp4;
        private Renrorio.tagPicker tp3;
        private Renrorio.tagPicker tp2;
        private Renrorio.tagPicker tp1;
        private Renrorio.tagPicker tpMin;
        private Grid gridParent;
    }
}
