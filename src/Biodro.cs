/*
 * Builds an entry form and shows it in a printable window. Biodro stacks caption labels above
 * their fields and uses radio-button groups for the fixed choices. Main fills the form from a
 * freshly initialized module. The print button copies the form back into that module before
 * printing, so the page handler draws the current values.
 */
using System;
using System.Drawing.Printing;
using System.Windows.Forms;
using Lormebex.Printing;

namespace Lormebex.Biodra
{
	public class Biodro : FlowLayoutPanel
	{
		public Panel RozwojGroup = Group (Strings.Biodro.ROZWOJ), OcenaGroup = Group (Strings.Biodro.TYP);
		public TextBox Rozwoj = new TextBox (), Morfo = new TextBox (), Alfa = new TextBox (), Beta = new TextBox ();

		public Biodro()
		{
			Object[] rows = { "Rozwój stawu:", RozwojGroup, "Inny rozwój:", Rozwoj, "Typ rozwoju wg. Grafa:", OcenaGroup,
				"Opis morfologiczny:", Morfo, "Kąt alfa:", Alfa, "Kąt beta:", Beta };
			this.FlowDirection = FlowDirection.TopDown;
			this.AutoSize = true;
			foreach( Object row in rows )
				this.Controls.Add (row as Control ?? new Label { Text = (String) row, AutoSize = true });
		}

		private static Panel Group(String[] labels)
		{
			// Radio buttons in one container are mutually exclusive, so each group holds a single
			// choice; WrapContents false keeps the options on one row.
			Panel group = new FlowLayoutPanel { AutoSize = true, WrapContents = false };
			foreach( String label in labels )
				group.Controls.Add (new RadioButton { Text = label, AutoSize = true });
			return group;
		}
	}

	public class Program
	{
		[STAThread]
		public static void Main()
		{
			BiodroDataModule module = new BiodroDataModule ();
			module.Initialize ();
			Biodro biodro = new Biodro ();
			module.SetData (biodro);
			PrintDocument document = new PrintDocument ();
			document.PrintPage += (sender, e) => {
				// Moves the origin to the top-left corner of the margins, so the render's
				// coordinates start at zero there.
				e.Graphics.TranslateTransform (e.MarginBounds.X, e.MarginBounds.Y);
				module.FillRender (new Render (e.Graphics));
			};
			Button print = new Button { Text = "Drukuj" };
			print.Click += (sender, e) => {
				module.GetData (biodro);
				document.Print ();
			};
			biodro.Controls.Add (print);
			Form form = new Form { Text = "Biodro", AutoSize = true };
			form.Controls.Add (biodro);
			Application.Run (form);
		}
	}
}
