namespace SeltaRa.Forms
{
  partial class FormDrawDataBaseDiagram
  {
    /// <summary> Обязательная переменная конструктора. </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary> Освободить все используемые ресурсы. </summary>
    /// <param name="disposing"> истинно, если управляемый ресурс должен быть удален; иначе ложно. </param>
    protected override void Dispose ( bool disposing )
    {
      if ( disposing && ( components != null ) )
      {
        components.Dispose();
      }
      base.Dispose( disposing );
    }

    #region Код, автоматически созданный конструктором форм Windows

    /// <summary> Требуемый метод для поддержки конструктора — не изменяйте 
    /// содержимое этого метода с помощью редактора кода. </summary>
    private void InitializeComponent()
    {
      this.ButtonDrawDiagram = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // ButtonDrawDiagram
      // 
      this.ButtonDrawDiagram.Location = new System.Drawing.Point(656, 409);
      this.ButtonDrawDiagram.Name = "ButtonDrawDiagram";
      this.ButtonDrawDiagram.Size = new System.Drawing.Size(133, 39);
      this.ButtonDrawDiagram.TabIndex = 0;
      this.ButtonDrawDiagram.Text = "button1";
      this.ButtonDrawDiagram.UseVisualStyleBackColor = true;
      this.ButtonDrawDiagram.Click += new System.EventHandler(this.ButtonDrawDiagram_Click);
      // 
      // FormDrawDataBaseDiagram
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(823, 488);
      this.Controls.Add(this.ButtonDrawDiagram);
      this.Name = "FormDrawDataBaseDiagram";
      this.Text = "FormDrawDataBaseDiagram";
      this.ResumeLayout(false);
    }

    #endregion

    private System.Windows.Forms.Button ButtonDrawDiagram;
  }
}
