/*
 * Holds the values of one Biodro form under string keys, copies them between that form's controls
 * and the module, and writes them into a printed report. Initialize sets the defaults. GetDataMap
 * pairs each key with a control of a Biodro and the type it holds. GetData and SetData let the
 * base class handle its own data first, then run that map's Get or Set. FillRender appends this
 * module's section after whatever the base render produced.
 */
using System;
using System.Windows.Forms;
using Lormebex.Printing;

namespace Lormebex.Biodra
{
	public class BiodroDataModule : AbstractDataModule
	{
		public static readonly String ROZWOJ_KEY = "rozwoj";
		public static readonly String ROZWOJ_INNY_KEY = "rozwoj_inn";
		public static readonly String OCENA_KEY = "ocena";
		public static readonly String MORFO_KEY = "morfo";
		public static readonly String ALFA_KEY = "alfa";
		public static readonly String BETA_KEY = "beta";

		/// <summary>
		/// Only this choice prints without underline; ROZWOJ_INNE prints the free text under
		/// ROZWOJ_INNY_KEY instead of a Strings entry.
		/// </summary>
		private const Int32 ROZWOJ_PRAWIDLOWY = 1;
		private const Int32 ROZWOJ_INNE = 4;

		public BiodroDataModule()
		{
			this.name = "Biodro";
		}

		public override void Initialize()
		{
			base.Initialize ();
			// A new examination prints without underline.
			this [ROZWOJ_KEY] = ROZWOJ_PRAWIDLOWY;
			this [ROZWOJ_INNY_KEY] = "";
			this [OCENA_KEY] = 1;
			this [MORFO_KEY] = "";
			this [ALFA_KEY] = 0.0;
			this [BETA_KEY] = 0.0;
		}

		public override DataMap GetDataMap( Control control )
		{
			DataMap map = new DataMap(this);
			// Any other control yields an empty map, so Get and Set leave these keys untouched.
			if( control is Biodro self ){
				map.Register (ROZWOJ_KEY, self.RozwojGroup, typeof (RadioButton));
				map.Register (ROZWOJ_INNY_KEY, self.Rozwoj, typeof (string));
				map.Register (OCENA_KEY, self.OcenaGroup, typeof (RadioButton));
				map.Register (MORFO_KEY, self.Morfo, typeof (string));
				map.Register (ALFA_KEY, self.Alfa, typeof (Double));
				map.Register (BETA_KEY, self.Beta, typeof (Double));
			}
			return map;
		}

		public override void GetData(Control control)
		{
			base.GetData (control);
			this.GetDataMap (control).Get ();
		}

		public override void SetData(Control control)
		{
			base.SetData (control);
			this.GetDataMap (control).Set ();
		}

		public override Render FillRender(Render render)
		{
			render = base.FillRender (render);

			render.Font( Render.DefaultBoldFont );
			render.Write ("Rozwój stawu: ");
			render.Font ( Render.DefaultFont );
			Int32 v = this.GetInt (ROZWOJ_KEY);
			// For example, with the value 4 the text is underlined and taken from ROZWOJ_INNY_KEY,
			// while 1 prints its Strings entry in the plain font.
			if (v != ROZWOJ_PRAWIDLOWY) {
				render.Font ( Render.DefaultUnderlineFont );
			}
			if (v != ROZWOJ_INNE) {
				render.Write ( Strings.GetString (v, Strings.Biodro.ROZWOJ));
			} else {
				render.Write ( this.GetString (ROZWOJ_INNY_KEY));
			}
			// Restores the plain font so the underline doesn't carry past this value.
			render.Font ( Render.DefaultFont );
			render.NewLine ();
			render.Font ( Render.DefaultBoldFont );
			render.Write ("Ocena szczegółowa: ");
			render.Font ( Render.DefaultFont );
			render.NewLine ();
			render.Write ("    ");

			render.SetMargin ();
			render.Write ("Typ rozwoju wg. Grafa: ");
			v = this.GetInt (OCENA_KEY);
			render.Write ( Strings.GetString (v,Strings.Biodro.TYP ));
			render.NewLine ();
			render.Write ("Opis morfologiczny: " + this.GetString (MORFO_KEY));
			render.NewLine ();
			render.Write ("Kąt alfa: " + this.GetDouble (ALFA_KEY).ToString (INV));
			render.NewLine ();
			render.Write ("Kąt beta: " + this.GetDouble (BETA_KEY).ToString (INV));
			render.NewLine ();
			// Undoes the SetMargin above once the detail lines are written.
			render.ResetMargin ();

			return render;
		}
	}
}
