/*
 * Windows Forms window filled by an ElementHost so a WPF BaseControl can be shown inside it. The
 * generic subclass exposes the same hosted child typed as its concrete control.
 */
using System.Windows.Forms.Integration;

namespace DALDATIX.Core.PL.Views
{
  public class XAMLContainerForm : System.Windows.Forms.Form
  {
    public XAMLContainerForm()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Reads and writes the ElementHost child directly: setting it replaces any hosted control, and
    /// null empties the host.
    /// </summary>
    public BaseControl XamlControl
    {
      get
      {
        return ((BaseControl)(xamlControlHost.Child));
      }
      set
      {
        xamlControlHost.Child = value;
      }
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
      this.xamlControlHost = new ElementHost();
      this.SuspendLayout();
      // 
      // xamlControlHost
      // 
      this.xamlControlHost.BackColor = System.Drawing.Color.White;
      this.xamlControlHost.Dock = System.Windows.Forms.DockStyle.Fill;
      this.xamlControlHost.Location = new System.Drawing.Point(0, 0);
      this.xamlControlHost.Name = "xamlControlHost";
      this.xamlControlHost.Size = new System.Drawing.Size(813, 464);
      this.xamlControlHost.TabIndex = 0;
      this.xamlControlHost.Child = null;
      // 
      // XAMLContainerForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(813, 464);
      this.Controls.Add(this.xamlControlHost);
      this.Name = "XAMLContainerForm";
      this.Text = "XAMLContainerForm";
      this.ResumeLayout(false);

    }
    public ElementHost xamlControlHost;
    private System.ComponentModel.IContainer components;
  }

  public class XAMLContainerForm<TControlType> : XAMLContainerForm
    where TControlType : BaseControl
  {
    /// <summary>
    /// Hides the base property; the getter casts the hosted child to TControlType.
    /// </summary>
    public TControlType XamlControl
    {
      get
      {
        return ((TControlType)(xamlControlHost.Child));
      }
      set
      {
        xamlControlHost.Child = value;
      }
    }
  }
}
