/*
 * Keeps form values in a keyed table and moves them between controls and that table. A subclass
 * supplies a DataMap pairing each key with a control and a target type. Get reads the controls
 * into the module and Set writes the values back, storing a radio group as the one-based number of
 * its checked button.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Windows.Forms;
using Lormebex.Printing;

namespace Lormebex
{
	public abstract class AbstractDataModule : Hashtable
	{
		public static readonly CultureInfo INV = CultureInfo.InvariantCulture;

		protected String name;

		public virtual void Initialize()
		{
			this.Clear ();
		}

		public abstract DataMap GetDataMap( Control control );

		public virtual void GetData(Control control)
		{
		}

		public virtual void SetData(Control control)
		{
		}

		public virtual Render FillRender(Render render)
		{
			return render;
		}

		/// <summary>
		/// This is an unboxing cast, so the value must be stored as an Int32; a missing key or any
		/// other type throws.
		/// </summary>
		public Int32 GetInt(String key)
		{
			return (Int32) this [key];
		}

		public String GetString(String key)
		{
			return (String) this [key];
		}

		public Double GetDouble(String key)
		{
			return (Double) this [key];
		}
	}

	public class DataMap : Hashtable
	{
		private AbstractDataModule module;
		private Hashtable types = new Hashtable ();

		public DataMap(AbstractDataModule module)
		{
			this.module = module;
		}

		public void Register(String key, Control control, Type type)
		{
			this [key] = control;
			types [key] = type;
		}

		public void Get()
		{
			foreach( String key in this.Keys ){
				Control control = (Control) this [key];
				if( (Type) types [key] == typeof (RadioButton) ){
					// Stores the checked button's index plus one, so the fifth button gives 5.
					// When no button is checked, the module keeps its previous value.
					for( Int32 i = 0; i < control.Controls.Count; i++ )
						if( ((RadioButton) control.Controls [i]).Checked )
							module [key] = i + 1;
				} else {
					// Converts using the current culture, so decimal text must follow its format;
					// unparsable text throws.
					module [key] = Convert.ChangeType (control.Text, (Type) types [key]);
				}
			}
		}

		public void Set()
		{
			foreach( String key in this.Keys ){
				Control control = (Control) this [key];
				// The stored number must be at least 1 and no more than the number of buttons,
				// since it selects the button at that number minus one.
				if( (Type) types [key] == typeof (RadioButton) ){
					((RadioButton) control.Controls [module.GetInt (key) - 1]).Checked = true;
				} else {
					control.Text = Convert.ToString (module [key]);
				}
			}
		}
	}

	public class Strings
	{
		/// <summary>
		/// The lookup is one-based: a value of 3 picks the third entry, and 0 throws.
		/// </summary>
		public static String GetString(Int32 value, String[] strings)
		{
			return strings [value - 1];
		}

		public class Biodro
		{
			public static readonly String[] ROZWOJ = { "prawidłowy", "opóźniony", "nieprawidłowy", "inny" };
			public static readonly String[] TYP = { "Ia", "Ib", "IIa", "IIb", "IIc", "D", "IIIa", "IIIb", "IV" };
		}
	}
}
