/*
 * Adds validation to text boxes: a subclass overrides RestrictionCheck, and the Validating handler
 * calls IsOK, which runs that check and either clears or sets the ErrorProvider message. TBNumber
 * accepts a decimal or hexadecimal integer within Min..Max. TBPhoneNumber accepts an optional '+'
 * followed by at most PhoneSize digits. When no custom ErrorMessage is set, each subclass builds a
 * localized message from its current limits at the moment the message is read.
 */
using System;
using System.Windows.Forms;
using TelnoZo.GSMCommander.Localization;

namespace TelnoZo.GSMCommander.Controls
{
    /// <summary>
    /// TBRestricted - TextBox s omezenímn aí výstupy
    /// </summary>
	public class TBRestricted : TextBox
	{
        /// <summary>
        /// standardní konstruktor
        /// </summary>
		public TBRestricted()
		{
			// Every instance is wired to its own Validating event, so the check runs whenever the
			// box loses focus and no caller has to register it.
			this.Validating += new System.ComponentModel.CancelEventHandler(TBRestricted_Validating);
			epError = new ErrorProvider();
		}

		/// <summary>
		/// Kontroluje zda je obsah v pořádku 
		/// </summary>
		public virtual bool IsOK()
		{
			if(RestrictionCheck())
			{
				// An empty string removes the error icon left by an earlier failed check.
				epError.SetError(this, "");
				return true;
			} 
			else
			{
				// The message is read through the virtual property, so a subclass's generated text
				// is shown.
				epError.SetError(this, ErrorMessage);
				return false;
			}
		}

		/// <summary>
		/// vlastní kontrola
		/// </summary>
		public virtual bool RestrictionCheck()
		{
			// The base check accepts any text, so a plain TBRestricted never reports an error.
			return true;
		}

		/// <summary>
		/// Hlášení o chybě, která brání validaci
		/// </summary>
		public virtual string ErrorMessage
		{
			get
			{
				return errorMessage;
			}
			set
			{
				errorMessage = value;
			}
		}
		private void TBRestricted_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Setting Cancel keeps focus in the box until the text passes the check.
			if(!IsOK())
				e.Cancel = true;
		}

		/// <summary>
		/// Error provider
		/// </summary>
		protected ErrorProvider epError;
		/// <summary>
		/// Chybová hláška
		/// </summary>
		protected string errorMessage = "";
	}

	/// <summary>
	/// Rozšířený TextBox pro příjem čísel
	/// </summary>
	public class TBNumber : TBRestricted
	{
        #region Atributy
		/// <summary>
		/// hexadecimální hodnota povolena?
		/// </summary>
        protected bool allowHex;
        /// <summary>
        /// Maximální hodnota
        /// </summary>
        protected int max = 100;
        /// <summary>
        /// minimální hodnota
        /// </summary>
        protected int min;
        #endregion

        #region Kontroly a validátory
		/// <summary>
		/// Empty or malformed text makes Convert throw, and the check fails. With AllowHex, "FF"
		/// parses to 255, so with the default range of 0..100 it fails.
		/// </summary>
		public override bool RestrictionCheck()
		{
			long l;
			try
			{

				if(allowHex)
					l = Convert.ToInt64(Text, 16);
				else
					l = Convert.ToInt64(Text);
			}
			catch(Exception)
			{
				return false;
			}
			// Setting Min equal to Max turns range checking off, so Min = Max = 0 accepts any
			// parseable number, including "-5".
			if(min != max)
				if(l < min || l > max)
					return false;
			return true;
		}
        #endregion

        #region Nastavení atributů
        /// <summary>
		/// minimální hodnota
		/// </summary>
		public int Min
		{
			get { return min; }
			set { min = value; }
		}

		/// <summary>
		/// maximální hodnota
		/// </summary>
		public int Max
		{
			get { return max; }
			set { max = value; }
		}

		/// <summary>
		/// hexadecimální hodnota povolena?
		/// </summary>
		public bool AllowHex
		{
			get { return allowHex; }
			set { allowHex = value; }
		}

		public override string ErrorMessage
		{
			get
			{
				// The default message is built on every read, so it shows the current Min and Max.
				// The hexadecimal variant does not include the limits.
				if(errorMessage == "")
				{
					if(allowHex)
						return Texts.Controls.TBNumberErrorMessageHEX;
					else
						return string.Format(Texts.Controls.TBNumberErrorMessage, min.ToString(), max.ToString());
				}
				else
					return base.ErrorMessage;
			}
			set
			{
				base.ErrorMessage = value;
			}
		}
        #endregion
    }

	/// <summary>
	/// TextBox pro telefonní číslo: nepovinné '+' a nejvýše PhoneSize číslic
	/// </summary>
	public class TBPhoneNumber : TBRestricted
	{
		/// <summary>
		/// Maximální počet číslic
		/// </summary>
		protected int phoneSize = 12;

		public override bool RestrictionCheck()
		{
			// The digit count is {0,n}, so empty text and a lone "+" pass. With PhoneSize 12,
			// "+420123456789" passes and a 13-digit number fails.
			return System.Text.RegularExpressions.Regex.IsMatch(Text, "^\\+?[0-9]{0," + phoneSize + "}$");
		}

		/// <summary>
		/// Maximální počet číslic
		/// </summary>
		public int PhoneSize
		{
			get { return phoneSize; }
			set { phoneSize = value; }
		}

		public override string ErrorMessage
		{
			get
			{
				// The limit is formatted at read time, so a later change to PhoneSize shows up in
				// the message.
				if(errorMessage == "")
					return string.Format(Texts.Controls.TBPhoneNumberErrorMessage, phoneSize);
				return base.ErrorMessage;
			}
			set
			{
				base.ErrorMessage = value;
			}
		}
	}
}
