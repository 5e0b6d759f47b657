namespace SeltaRa.Forms
{
    partial class FormMaps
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
            this.panel_left = new System.Windows.Forms.Panel();
            this.ButtonAddMap_033 = new System.Windows.Forms.Button();
            this.ButtonRename_10169 = new System.Windows.Forms.Button();
            this.ButtonChangeImage_10155 = new System.Windows.Forms.Button();
            this.MapList = new SeltaRa.Forms.Map.MapItemsAdvList();
            this.panel_top = new System.Windows.Forms.Panel();
            this.label_10579 = new System.Windows.Forms.Label();
            this.PointsCamerasList = new SeltaRa.Forms.Map.MapIconAdvComboBox();
            this.MapPanel = new SeltaRa.Forms.Map.Panel_Rulers();
            this.MapPanel_Draw_Area = new SeltaRa.Forms.Map.Panel_Draw_Area();
            this.map_view_control = new SeltaRa.Forms.Map.PictureBoxMapView();
            this.icon_menu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.panel_left.SuspendLayout();
            this.panel_top.SuspendLayout();
            this.MapPanel.SuspendLayout();
            this.MapPanel_Draw_Area.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.map_view_control)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_left
            // 
            this.panel_left.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel_left.Controls.Add(this.MapList);
            this.panel_left.Controls.Add(this.ButtonChangeImage_10155);
            this.panel_left.Controls.Add(this.ButtonRename_10169);
            this.panel_left.Controls.Add(this.ButtonAddMap_033);
            this.panel_left.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_left.Name = "panel_left";
            this.panel_left.Size = new System.Drawing.Size(280, 670);
            this.panel_left.TabIndex = 0;
            // 
            // ButtonAddMap_033
            // 
            this.ButtonAddMap_033.BackColor = System.Drawing.Color.FromArgb(239, 239, 242);
            this.ButtonAddMap_033.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ButtonAddMap_033.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.ButtonAddMap_033.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonAddMap_033.Image = SeltaRa.Properties.Resources.add_7x24;
            this.ButtonAddMap_033.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ButtonAddMap_033.Location = new System.Drawing.Point(5, 5);
            this.ButtonAddMap_033.Name = "ButtonAddMap_033";
            this.ButtonAddMap_033.Size = new System.Drawing.Size(270, 36);
            this.ButtonAddMap_033.TabIndex = 1;
            this.ButtonAddMap_033.Text = "Add";
            this.ButtonAddMap_033.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ButtonAddMap_033.UseVisualStyleBackColor = false;
            this.ButtonAddMap_033.Click += new System.EventHandler(this.ButtonAddMap_Click);
            // 
            // ButtonRename_10169
            // 
            this.ButtonRename_10169.BackColor = System.Drawing.Color.FromArgb(239, 239, 242);
            this.ButtonRename_10169.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ButtonRename_10169.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.ButtonRename_10169.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonRename_10169.Image = SeltaRa.Properties.Resources.edit_24x24;
            this.ButtonRename_10169.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ButtonRename_10169.Location = new System.Drawing.Point(5, 45);
            this.ButtonRename_10169.Name = "ButtonRename_10169";
            this.ButtonRename_10169.Size = new System.Drawing.Size(270, 36);
            this.ButtonRename_10169.TabIndex = 2;
            this.ButtonRename_10169.Text = "Rename";
            this.ButtonRename_10169.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ButtonRename_10169.UseVisualStyleBackColor = false;
            this.ButtonRename_10169.Click += new System.EventHandler(this.ButtonRename_Click);
            // 
            // ButtonChangeImage_10155
            // 
            this.ButtonChangeImage_10155.BackColor = System.Drawing.Color.FromArgb(239, 239, 242);
            this.ButtonChangeImage_10155.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ButtonChangeImage_10155.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.ButtonChangeImage_10155.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonChangeImage_10155.Image = SeltaRa.Properties.Resources.open_file_32;
            this.ButtonChangeImage_10155.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ButtonChangeImage_10155.Location = new System.Drawing.Point(5, 85);
            this.ButtonChangeImage_10155.Name = "ButtonChangeImage_10155";
            this.ButtonChangeImage_10155.Size = new System.Drawing.Size(270, 36);
            this.ButtonChangeImage_10155.TabIndex = 3;
            this.ButtonChangeImage_10155.Text = "Change map image";
            this.ButtonChangeImage_10155.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ButtonChangeImage_10155.UseVisualStyleBackColor = false;
            this.ButtonChangeImage_10155.Click += new System.EventHandler(this.ButtonChangeImage_Click);
            // 
            // MapList
            // 
            this.MapList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.MapList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.MapList.IntegralHeight = false;
            this.MapList.Location = new System.Drawing.Point(5, 127);
            this.MapList.Name = "MapList";
            this.MapList.Size = new System.Drawing.Size(270, 538);
            this.MapList.TabIndex = 4;
            this.MapList.SelectedIndexChanged += new System.EventHandler(this.MapList_SelectedIndexChanged);
            // 
            // panel_top
            // 
            this.panel_top.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel_top.Controls.Add(this.PointsCamerasList);
            this.panel_top.Controls.Add(this.label_10579);
            this.panel_top.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_top.Name = "panel_top";
            this.panel_top.Size = new System.Drawing.Size(820, 40);
            this.panel_top.TabIndex = 5;
            // 
            // PointsCamerasList
            // 
            this.PointsCamerasList.Location = new System.Drawing.Point(6, 9);
            this.PointsCamerasList.Name = "PointsCamerasList";
            this.PointsCamerasList.Size = new System.Drawing.Size(320, 21);
            this.PointsCamerasList.TabIndex = 6;
            // 
            // label_10579
            // 
            this.label_10579.AutoSize = true;
            this.label_10579.Location = new System.Drawing.Point(335, 13);
            this.label_10579.Name = "label_10579";
            this.label_10579.TabIndex = 7;
            this.label_10579.Text = "Choose a point or a camera, then click on the map to place it";
            // 
            // MapPanel
            // 
            this.MapPanel.BackColor = System.Drawing.Color.White;
            this.MapPanel.Controls.Add(this.MapPanel_Draw_Area);
            this.MapPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MapPanel.Name = "MapPanel";
            this.MapPanel.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.MapPanel.TabIndex = 8;
            // 
            // MapPanel_Draw_Area
            // 
            this.MapPanel_Draw_Area.AutoScroll = true;
            this.MapPanel_Draw_Area.BackColor = System.Drawing.Color.White;
            this.MapPanel_Draw_Area.Controls.Add(this.map_view_control);
            this.MapPanel_Draw_Area.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MapPanel_Draw_Area.Name = "MapPanel_Draw_Area";
            this.MapPanel_Draw_Area.TabIndex = 9;
            // 
            // map_view_control
            // 
            this.map_view_control.Cursor = System.Windows.Forms.Cursors.Cross;
            this.map_view_control.Location = new System.Drawing.Point(0, 0);
            this.map_view_control.Name = "map_view_control";
            this.map_view_control.Size = new System.Drawing.Size(0, 0);
            this.map_view_control.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Normal;
            this.map_view_control.TabIndex = 10;
            this.map_view_control.TabStop = false;
            this.map_view_control.MouseClick += new System.Windows.Forms.MouseEventHandler(this.map_view_control_MouseClick);
            // 
            // icon_menu
            // 
            this.icon_menu.Name = "icon_menu";
            // 
            // FormMaps
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1100, 700);
            this.Controls.Add(this.MapPanel);
            this.Controls.Add(this.panel_top);
            this.Controls.Add(this.panel_left);
            this.Name = "FormMaps";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Maps";
            this.panel_left.ResumeLayout(false);
            this.panel_top.ResumeLayout(false);
            this.panel_top.PerformLayout();
            this.MapPanel.ResumeLayout(false);
            this.MapPanel_Draw_Area.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.map_view_control)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel_left;
        private System.Windows.Forms.Button ButtonAddMap_033;
        private System.Windows.Forms.Button ButtonRename_10169;
        private System.Windows.Forms.Button ButtonChangeImage_10155;
        private SeltaRa.Forms.Map.MapItemsAdvList MapList;
        private System.Windows.Forms.Panel panel_top;
        private System.Windows.Forms.Label label_10579;
        private SeltaRa.Forms.Map.MapIconAdvComboBox PointsCamerasList;
        private SeltaRa.Forms.Map.Panel_Rulers MapPanel;
        private SeltaRa.Forms.Map.Panel_Draw_Area MapPanel_Draw_Area;
        private SeltaRa.Forms.Map.PictureBoxMapView map_view_control;
        private System.Windows.Forms.ContextMenuStrip icon_menu;
    }
}
