/*
 * Holds a complex number as a Cartesian real/imaginary pair and converts to and from polar form in
 * degrees or radians. Values can enter in any of the three Mode forms, but all of them are turned
 * into real and imaginary at once, so arithmetic, comparison and polar reads always work from
 * those two fields. The arithmetic operators each return a new Complex built in Cartesian mode.
 * Text output goes through _FormatComplex, which picks the layout and hands each number to
 * _DoubleToString for rounding and a leading zero.
 */
using System;

namespace CALC_COMPLEX
{
	public class Complex 
	{
		public enum Mode
		{
			CARTESIAN = 0,
			POLAR_DEG = 1,
			POLAR_RAD = 2
		}
		public double real = 0.0;
		public double imaginary = 0.0;
		private bool _config = false;
		private Mode _mode = Mode.CARTESIAN;
		public Complex () 
        {
		}

        public Complex(double real, double imaginary)
        {
            this.SetCartesianValue(real, imaginary);
        }
		/// <summary>
		/// The mode argument only chooses how a and b are read and is not stored in the mode
		/// property; any value outside the enum is read as Cartesian.
		/// </summary>
		public Complex(double a, double b, Mode ModeComplexe) 
		{
            switch (ModeComplexe)
            {
                case Mode.CARTESIAN:
                    this.SetCartesianValue(a, b);
                    break;
                case Mode.POLAR_DEG:
                    this.SetPolarDegValue(a, b);
                    break;
                case Mode.POLAR_RAD:
                    this.SetPolarRadValue(a, b);
                    break;
                default:
                    this.SetCartesianValue(a, b );
                    break;
            }
        }
		public Mode mode
		{
			get { return this._mode; }
			set { this._mode = value; }
		}
		public double reel
		{
			get { return this.real; }
			set { this.real = value; }
		}
		public double img
		{
			get { return this.imaginary; }
			set { this.imaginary = value; }
		}
		public bool config
		{
			get { return this._config; }
			set { this._config = value; }
		}
		
		public void SetCartesianValue(double real, double imaginary)
		{
			this.real = real;
			this.imaginary = imaginary;			
		}
		public void SetPolarDegValue(double module, double argDeg)
		{
			// Example: module 2 and argDeg 90 give real close to 0 (the cosine in floating point
			// is not exactly zero) and imaginary 2.
			this.real = module * Math.Cos(this.DegToRad(argDeg));
			this.imaginary = module * Math.Sin(this.DegToRad(argDeg));
		}
		public double DegToRad(double argDeg)
		{
			return argDeg * Math.PI / 180.0;
		}
		public double RadToDeg(double argRad)
		{
			return argRad * 180.0 / Math.PI;
		}
		public void SetPolarRadValue(double module, double argRad)
		{
			this.real = module * Math.Cos(argRad);
			this.imaginary = module * Math.Sin(argRad);
		}
		public void GetCartesianValue(out double real, out double imaginary)
		{
			real = this.real;
			imaginary = this.imaginary;
		}
		public void GetPolarDegValue(out double module, out double argDeg)
		{
			// Atan2 puts the argument in (-180, 180] degrees, so 0 - 1i reads as module 1 and
			// angle -90.
			module = Math.Sqrt(this.real * this.real + this.imaginary * this.imaginary);
			argDeg = this.RadToDeg(Math.Atan2(this.imaginary, this.real));
		}
		public void GetPolarRadValue(out double module, out double argRad)
		{
			module = Math.Sqrt(this.real * this.real + this.imaginary * this.imaginary);
			argRad = Math.Atan2(this.imaginary, this.real);
		}
		public static Complex operator +(Complex c1, Complex c2)
		{
			return new Complex(c1.real + c2.real, c1.imaginary + c2.imaginary, Mode.CARTESIAN);
		}
		public static Complex operator -(Complex c1, Complex c2)
		{
			return new Complex(c1.real - c2.real, c1.imaginary - c2.imaginary, Mode.CARTESIAN);
		}
		public static Complex operator *(Complex c1, Complex c2)
		{
            // (a+bi)(c+di) = (ac-bd) + (ad+bc)i; for example (1+2i)(3+4i) = -5 + 10i.
            return new Complex((c1.real * c2.real - c1.imaginary * c2.imaginary), (c1.real * c2.imaginary + c2.real * c1.imaginary), Mode.CARTESIAN);
		}
		public static Complex operator /(Complex c1, Complex c2)
		{
            // Multiplying top and bottom by the conjugate of c2 leaves this real denominator
            // |c2|²; for (1+2i)/(3+4i) it is 25, giving 11/25 = 0.44 and 2/25 = 0.08.
            double denominator = c2.real * c2.real + c2.imaginary * c2.imaginary;
			return new Complex((c1.real * c2.real + c1.imaginary * c2.imaginary) / denominator, (c2.real * c1.imaginary - c1.real * c2.imaginary) / denominator, Mode.CARTESIAN);
		}
		/// <summary>
		/// Raises the number to the integer power d by repeated multiplication; d of 1 returns an
		/// equal copy and d of 0 returns 1 + 0i.
		/// </summary>
		public Complex CExp(int d)
		{
			Complex result = new Complex(this.real, this.imaginary);
			if (d == 0)
			{
				result.SetCartesianValue(1.0, 0.0);
			}
			else
            {
                Complex original;
                if (d > 1)
                {
                    original = result;
                    // The loop runs d-1 times on top of the starting copy: for d = 3 it forms z·z
                    // and then z·z·z.
                    for (int count = 0; count < d - 1; count++)
                    {
                        result = original * result;
                    }
                }
                else
				if (d < 0)
				{
					// checked makes int.MinValue throw OverflowException instead of staying
					// negative after negation.
					d = checked(0 - d);
					original = result;
					for (int count = 0; count < d - 1; count++)
					{
                        result = original * result;
				    }
					// The reciprocal is taken once, after the positive power is built: d = -2
					// gives 1/(z·z).
					result = new Complex(1.0, 0.0) / result;
				}
			}
			return result;
		}
		public static bool operator ==(Complex c1, Complex c2)
		{
			// Exact double comparison, so values that differ only by rounding are unequal and a
			// NaN part makes a number unequal to itself.
			return c1.real == c2.real && c1.imaginary == c2.imaginary;
		}
		public static bool operator !=(Complex c1, Complex c2)
		{
			return !(c1 == c2);
		}
		public static Complex operator !(Complex c)
		{
			// The ! operator gives the conjugate, flipping only the imaginary sign.
			return new Complex(c.real, -c.imaginary, Mode.CARTESIAN);
		}
		public override bool Equals(object obj)
		{
			return obj is Complex other && this == other;
		}
		public override int GetHashCode()
		{
			// Equal numbers have equal parts and therefore equal hashes, which keeps this
			// consistent with Equals.
			return this.real.GetHashCode() ^ this.imaginary.GetHashCode();
		}
		public override string ToString()
		{
			return this._FormatComplex(Mode.CARTESIAN, 3);
		}
		public string ToString(int dec)
		{
			return this._FormatComplex(Mode.CARTESIAN, dec);
		}
		public string ToString(Mode DrawStyle)
		{
			// A precision of -1 makes _DoubleToString use the default ToString with no rounding.
			return this._FormatComplex(DrawStyle, -1);
		}
		public string ToString(Mode DrawStyle, int Precision)
		{
			return this._FormatComplex(DrawStyle, Precision);
		}
		private string _FormatComplex(Mode DrawStyle, int Precision)
		{
			string text = "";
			switch (DrawStyle)
			{
                case Mode.CARTESIAN:
                    {
                        double realPart;
                        double imaginaryPart;
                        GetCartesianValue(out realPart, out imaginaryPart);
                        string realText = this._DoubleToString(realPart, Precision);
                        text += realText;
                        // The sign is moved into the separator so that 1 - 2i prints as "1 - 2i"
                        // rather than "1 + -2i"; a negative zero is not below 0.0 and prints as "+
                        // 0".
                        if (imaginaryPart < 0.0)
                        {
                            imaginaryPart = -imaginaryPart;
                            text += " - ";
                        }
                        else
                        {
                            text += " + ";
                        }
                        string imaginaryText = this._DoubleToString(imaginaryPart, Precision);
                        text = text + imaginaryText + "i";
                        break;
                    }
                case Mode.POLAR_DEG:
                    {
                        double module;
						double argDeg;
						this.GetPolarDegValue(out module, out argDeg);
						string moduleText = this._DoubleToString(module, Precision);
						string argText = this._DoubleToString(argDeg, Precision);
						text = "[" + moduleText + " ; " + argText + "°]";
						break;
					}
                case Mode.POLAR_RAD:
                    {
                        double module;
                        double argRad;
                        this.GetPolarRadValue(out module, out argRad);
                        string moduleText = this._DoubleToString(module, Precision);
                        string argText = this._DoubleToString(argRad, Precision);
                        text = "[" + moduleText + " ; " + argText + "]";
                        break;
                    }
                // Mirrors the Cartesian branch so that a value cast outside the enum still prints
                // in a + bi form.
                default:
                    {
                        double realPart;
                        double imaginaryPart;
                        GetCartesianValue(out realPart, out imaginaryPart);
                        string realText = this._DoubleToString(realPart, Precision);
                        text += realText;
                        if (imaginaryPart < 0.0)
                        {
                            imaginaryPart = -imaginaryPart;
                            text += " - ";
                        }
                        else
                        {
                            text += " + ";
                        }
                        string imaginaryText = this._DoubleToString(imaginaryPart, Precision);
                        text = text + imaginaryText + "i";
                        break;
                    }
            }
			return text;
		}
		/// <summary>
		/// Positive Precision builds a custom format of "#." plus that many '#', capped at 14, so 3
		/// gives "#.###" and rounds to at most three decimals; 0 gives "#" and rounds to a whole
		/// number; negative leaves format null for the default ToString. All use the current
		/// culture's decimal separator.
		/// </summary>
		private string _DoubleToString(double n, int Precision)
		{
			string format = null;
            if (Precision > 0)
			{
				format = "#.";
				if (Precision > 14)
				{
					Precision = 14;
				}
				for (int count = 0; count < Precision; count++)
				{
                    format += "#";
				}
			}
			else
				if (Precision == 0)
				{
					format = "#";
				}
			string text = n.ToString(format);
			// The "#" patterns print nothing for values that round to zero, such as 0.0004 with
			// "#.###"; the unformatted text then stands in so the result is never empty.
			if (text.Length == 0)
			{
				text = n.ToString();
			}
			if (text.Length > 0)
			{
				// Zero is forced to "0" whatever the format produced.
				if (n == 0.0)
				{
					text = "0";
				}
				// "#." patterns drop the leading zero, so 0.25 with "#.###" gives ".25", which
				// becomes "0.25".
				if (n > 0.0 && n < 1.0 && !char.IsDigit(text[0]))
				{
					text = "0" + text;
				}
				// The same for negatives: -0.5 gives "-.5" and becomes "-0.5". A value such as
				// -0.6 gives "-1" from "#", which already has a digit second and is left unchanged.
				if (n > -1.0 && n < 0.0 && !(text.Length > 1 && char.IsDigit(text[1])))
				{
					text = "-0" + text.Substring(1);
				}
			}
			return text;
		}
	}
}
