/*
 * xUnit tests that drive FormInvalidObjectName through its named controls and check label text and
 * a value under HKEY_CURRENT_USER. Each test shows a new form, then presses buttons with
 * PerformClick. Registry tests set up or remove the key first and delete it afterwards.
 */
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace Herstel_InvalidObjectName.Tests
{
	public class FormInvalidObjectNameTests
	{
		// Copied once from Executebtn_Click.
		private const string SleutelPad = @"Software\Davilex\Davilex Business\9\NL";

		private static FormInvalidObjectName ToonForm()
		{
			FormInvalidObjectName form = new FormInvalidObjectName();
			// Showing the form makes its buttons visible, which PerformClick needs before it
			// raises Click.
			form.Show();
			return form;
		}

		/// <summary>
		/// Throws if the named control is missing or is not a Button.
		/// </summary>
		private static void Druk(Form form, string knop)
		{
			((Button)form.Controls[knop]).PerformClick();
		}

		[Fact]
		public void StartToontUitlegAchtergrondEnIcoon()
		{
			using (FormInvalidObjectName form = ToonForm())
			{
				Assert.Equal("Herstel Invalid Object Name", form.Text);
				Assert.Contains("Uitvoeren", form.Controls["richTextBox1"].Text);
				Assert.NotNull(form.BackgroundImage);
				// A plain Form's icon is the reference for telling a custom icon apart.
				using (Form gewoon = new Form())
				{
					Assert.NotSame(gewoon.Icon, form.Icon);
				}
			}
		}

		[Fact]
		public void UitvoerenToontNaamEnMaaktWaardeLeeg()
		{
			using (RegistryKey sleutel = Registry.CurrentUser.CreateSubKey(SleutelPad))
			{
				sleutel.SetValue("LastUsedAdministrationName", "Oude administratie");
			}
			try
			{
				using (FormInvalidObjectName form = ToonForm())
				{
					Druk(form, "Executebtn");
					Assert.Equal("Oude administratie", form.Controls["lbldisplay_InvalidObjectName"].Text);
				}
				using (RegistryKey sleutel = Registry.CurrentUser.OpenSubKey(SleutelPad))
				{
					// The value must be emptied, not deleted.
					Assert.Equal("", sleutel.GetValue("LastUsedAdministrationName"));
				}
			}
			finally
			{
				// Runs even when an assertion fails; false ignores an absent key.
				Registry.CurrentUser.DeleteSubKeyTree(SleutelPad, false);
			}
		}

		[Fact]
		public void UitvoerenZonderSleutelToontEnMaaktNiets()
		{
			Registry.CurrentUser.DeleteSubKeyTree(SleutelPad, false);
			using (FormInvalidObjectName form = ToonForm())
			{
				Druk(form, "Executebtn");
				Assert.Equal("", form.Controls["lbldisplay_InvalidObjectName"].Text);
			}
			// Clicking must not create the key.
			Assert.Null(Registry.CurrentUser.OpenSubKey(SleutelPad));
		}

		[Fact]
		public void AfsluitenSluitHetVenster()
		{
			FormInvalidObjectName form = ToonForm();
			Druk(form, "exitBtn");
			Assert.True(form.IsDisposed);
		}
	}
}
