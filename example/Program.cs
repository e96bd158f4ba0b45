/*
 * Builds one value from cartesian parts and one from a polar modulus of 2 at 30 degrees, then
 * prints their sum, difference, product and quotient, a cube, a conjugate and both polar text
 * forms.
 */
using System;

namespace CALC_COMPLEX.Example
{
	public static class Program
	{
		public static void Main()
		{
			Complex a = new Complex(1.0, 2.0);
			Complex b = new Complex(2.0, 30.0, Complex.Mode.POLAR_DEG);
			Console.WriteLine("a = " + a + ", b = " + b);
			Console.WriteLine("a + b = " + (a + b));
			Console.WriteLine("a - b = " + (a - b));
			Console.WriteLine("a * b = " + (a * b));
			Console.WriteLine("a / b = " + (a / b));
			Console.WriteLine("a^3 = " + a.CExp(3));
			Console.WriteLine("conjugate of a = " + !a);
			Console.WriteLine("b in degrees = " + b.ToString(Complex.Mode.POLAR_DEG, 3));
			Console.WriteLine("b in radians = " + b.ToString(Complex.Mode.POLAR_RAD, 3));
		}
	}
}
