/*
 * Shows a multiline text box as a property-grid drop-down and returns its text as the edited
 * value.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Windows.Forms.Design;

namespace SET
{
	/// <summary>
	/// Editor de descripcion
	/// </summary>
	public class UIDescripcionEditor : UITypeEditor
	{
		public override UITypeEditorEditStyle GetEditStyle(System.ComponentModel.ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.DropDown;
		}

		public override object EditValue(System.ComponentModel.ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
    
			IWindowsFormsEditorService wfes = provider.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService;
			if (wfes == null)
			{
				 // Without the editor service no drop-down can be shown, so the value is returned
				 // unchanged.
				 return value;
			}

			TextBox tbTexto = new TextBox();
			tbTexto.Name="tbDescripcion";
			tbTexto.ScrollBars=ScrollBars.Vertical;
			tbTexto.Height = 300;
			tbTexto.Width = 500;
			tbTexto.WordWrap=true;
			tbTexto.Multiline=true;
			tbTexto.AcceptsReturn=true;
			tbTexto.AcceptsTab=true;

			if (value != null)
			{
				tbTexto.Text = value.ToString();
			}
			
			
			wfes.DropDownControl(tbTexto);

			// The text is returned however the drop-down was closed, so a null value comes back as
			// the box's empty text.
			value = tbTexto.Text;
			
			return value;
		}
	}

}
