using System;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Windows.Forms.Design;

namespace SET
{
	/// <summary>
	/// Editor de paquetes disponibles
	/// </summary>
	public class UIPaqueteEditor : UITypeEditor
	{
		/// <summary>
		/// Kept as fields so that PaqueteSeleccionado can close the drop-down that EditValue
		/// opened.
		/// </summary>
		IWindowsFormsEditorService wfes;
		ListBox lbPaquetes;

		//muestra el drop down
		public override UITypeEditorEditStyle GetEditStyle(System.ComponentModel.ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.DropDown;
		}
		
		//obtiene el paquete seleccionado
		public override object EditValue(System.ComponentModel.ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			wfes = provider.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService;
			// A null value is returned as it is, without showing the list.
			if (wfes == null || value==null)
			{
				 return value;
			}
		
			//creo la lista de paquetes
			lbPaquetes = new ListBox();
			lbPaquetes.Name="lbPaquetes";
			lbPaquetes.Height = 80;
			lbPaquetes.Width = 100;
			lbPaquetes.Dock=DockStyle.Fill;
			// Any selection change closes the drop-down at once, so a single click chooses a
			// package.
			lbPaquetes.SelectedIndexChanged+=new System.EventHandler(PaqueteSeleccionado);
			lbPaquetes.SelectionMode=SelectionMode.One;
			
			//la relleno con los paquetes disponibles
			for(int i=0;i<Global.iPropiedadPaquetes;i++)
			{
				// Fills the list from the global package names, taking only the first
				// Global.iPropiedadPaquetes entries.
				lbPaquetes.Items.Add(Global.sPropiedadPaquetes[i]);
			}
			
			//desplego la ventana desplegable			
			wfes.DropDownControl(lbPaquetes);
			
			if (lbPaquetes.SelectedIndex>-1)
			{
				// Returns the package name as a string, not its index.
				return lbPaquetes.Items[lbPaquetes.SelectedIndex].ToString();
			}
			else
			{
				// If the drop-down closes with nothing selected, the previous package is kept.
				return value;
			}			
		}

		//al seleccionar el paquete, cierro el dropdown
		private void PaqueteSeleccionado(Object sender, EventArgs e)
		{
			wfes.CloseDropDown();
		}
	
	}

}
