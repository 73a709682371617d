/*
 * Builds the sample window and reads its private combo boxes through reflection to check the
 * default port list and the preselected encoding.
 */
using System.Reflection;
using System.Windows.Forms;
using CSharpSamples;
using Xunit;

namespace TorsaVan.Tests
{
	public class DemoWindowTests
	{
		/// <summary>
		/// Reads a private instance field by name. A wrong name makes GetField return null, and the
		/// GetValue call then throws.
		/// </summary>
		private static T Field<T>(frmSMSDEMO form, string name)
		{
			return (T)typeof(frmSMSDEMO).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
		}

		[Fact]
		public void TheWindowListsEveryComPortAndSelects7Bits()
		{
			using(frmSMSDEMO form = new frmSMSDEMO())
			{
				ComboBox ports = Field<ComboBox>(form, "cmb_port");
				// COM1 to COM255 are listed in order, 255 entries, so index 254 is COM255.
				Assert.Equal(255, ports.Items.Count);
				Assert.Equal("COM1", ports.Items[0]);
				Assert.Equal("COM255", ports.Items[254]);
				Assert.Equal("7bits", Field<ComboBox>(form, "cmb_encode").SelectedItem);
			}
		}
	}
}
