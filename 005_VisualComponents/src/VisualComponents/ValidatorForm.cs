using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using FREngine;
using FineReaderVisualComponents;

namespace VisualComponents
{
	/// <summary>
	/// Summary description for ValidatorForm.
	/// </summary>
	public class ValidatorForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Public so that the main form can hand its OCX to the synchronizer and lock it during
		/// processing.
		/// </summary>
		public AxFineReaderVisualComponents.AxTextValidator TextValidator;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ValidatorForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region InitializeComponent
		/// <summary>
		/// This function is called from constructor. Its content can be edited in Form Designer.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ValidatorForm));
			this.TextValidator = new AxFineReaderVisualComponents.AxTextValidator();
			((System.ComponentModel.ISupportInitialize)(this.TextValidator)).BeginInit();
			this.SuspendLayout();
			// 
			// TextValidator
			// 
			this.TextValidator.Enabled = true;
			this.TextValidator.Location = new System.Drawing.Point(10, 9);
			this.TextValidator.Name = "TextValidator";
			this.TextValidator.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("TextValidator.OcxState")));
			this.TextValidator.Size = new System.Drawing.Size(566, 392);
			this.TextValidator.TabIndex = 3;
			// 
			// ValidatorForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 15);
			this.ClientSize = new System.Drawing.Size(589, 407);
			this.Controls.Add(this.TextValidator);
			this.Name = "ValidatorForm";
			this.ShowInTaskbar = false;
			this.Text = "ValidatorForm";
			this.Closed += new System.EventHandler(this.ValidatorForm_Closed);
			((System.ComponentModel.ISupportInitialize)(this.TextValidator)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Without this, the main form keeps its static reference, and later validate clicks would
		/// do nothing.
		/// </summary>
		private void ValidatorForm_Closed(object sender, System.EventArgs e)
		{
			//detach from opened ValidatorForm component
			VisualComponentsForm.DetachValidatorForm();
		}
	}
}
