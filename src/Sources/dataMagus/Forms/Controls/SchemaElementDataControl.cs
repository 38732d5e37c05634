using System.Windows.Forms;
using dataMagus.Common.Physical;
using dataMagus.Data;

namespace dataMagus.Forms.Controls
{
	/// <summary>Shows the selected element for editing; an edited physical item is kept as changed data.</summary>
	public class SchemaElementDataControl : PropertyGrid
	{
		public void SelectElement(object element)
		{
			SelectedObject = element;
		}
		
		protected override void OnPropertyValueChanged(PropertyValueChangedEventArgs e)
		{
			if(SelectedObject is PhysicalItem)
				DataContainer.Instance.PhysicalData.Change((PhysicalItem)SelectedObject);
			base.OnPropertyValueChanged(e);
		}
	}
}
