/*
 * Checks that BiodroDataModule carries values between the form and its table, and that its
 * printout extends far enough across the page for the other-development case.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using NUnit.Framework;
using Lormebex.Biodra;
using Lormebex.Printing;
using static Lormebex.Biodra.BiodroDataModule;

[TestFixture]
public class BiodroTest
{
	private BiodroDataModule module = new BiodroDataModule ();

	[Test]
	public void FormValuesComeBack()
	{
		module.Initialize ();
		Biodro biodro = new Biodro ();
		module.SetData (biodro);
		Assert.IsTrue (((RadioButton) biodro.OcenaGroup.Controls [0]).Checked);
		((RadioButton) biodro.OcenaGroup.Controls [4]).Checked = true;
		biodro.Alfa.Text = "52";
		module.GetData (biodro);
		// The fifth grade button sits at index 4, and the one-based numbering turns it into 5.
		Assert.AreEqual (5, module.GetInt (OCENA_KEY));
		Assert.AreEqual (52.0, module.GetDouble (ALFA_KEY));
	}

	[Test]
	public void ReportPrintsOtherDevelopment()
	{
		module.Initialize ();
		module [ROZWOJ_KEY] = 4;
		module [ROZWOJ_INNY_KEY] = "Opis innego rozwoju stawu";
		Bitmap page = new Bitmap (300, 12);
		module.FillRender (new Render (Graphics.FromImage (page)));
		Int32 ink = 0;
		// A new bitmap starts fully transparent, so any nonzero alpha in the right third of row 8
		// means text was drawn that far across.
		for( Int32 x = 200; x < 300; x++ )
			ink += page.GetPixel (x, 8).A;
		Assert.Greater (ink, 0);
	}
}
