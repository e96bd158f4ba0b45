/*
 * Checks the Complex type with xUnit facts on cartesian and polar construction, polar read-back,
 * the four operators, integer powers, exact equality, conjugation, and text output with its
 * precision and polar forms. Each fact builds its own values, so the facts share no state.
 */
using System;
using Xunit;

namespace CALC_COMPLEX.Tests
{
	public class ComplexTests
	{
		// cartesian value
		[Fact]
		public void HoldsCartesianValue()
		{
			// The parameterless constructor must equal zero under ==.
			Assert.True(new Complex() == new Complex(0.0, 0.0));
			Complex z = new Complex(3.0, -4.0);
			double re, im;
			z.GetCartesianValue(out re, out im);
			Assert.Equal(3.0, re);
			Assert.Equal(-4.0, im);
			z.SetCartesianValue(5.0, 6.0);
			// The setter is checked through reel and img, while the other facts read real and
			// imaginary.
			Assert.Equal(5.0, z.reel);
			Assert.Equal(6.0, z.img);
		}

		// polar input
		[Fact]
		public void TakesPolarValueInDegrees()
		{
			Complex z = new Complex(2.0, 90.0, Complex.Mode.POLAR_DEG);
			Assert.Equal(0.0, z.real, 12);
			Assert.Equal(2.0, z.imaginary, 12);
		}

		[Fact]
		public void PolarInputInRadiansAndModeOutsideEnumAsCartesian()
		{
			Complex rad = new Complex(2.0, Math.PI, Complex.Mode.POLAR_RAD);
			Assert.Equal(-2.0, rad.real, 12);
			Assert.Equal(0.0, rad.imaginary, 12);

			// Mode 7 is outside the enum, so the two numbers are kept as cartesian parts and the
			// mode reads back as CARTESIAN.
			Complex other = new Complex(2.0, 90.0, (Complex.Mode)7);
			Assert.Equal(2.0, other.real);
			Assert.Equal(90.0, other.imaginary);
			Assert.Equal(Complex.Mode.CARTESIAN, other.mode);
		}

		// polar read-back
		[Fact]
		public void GivesPolarValueInDegrees()
		{
			double module, argDeg;
			new Complex(1.0, 1.0).GetPolarDegValue(out module, out argDeg);
			Assert.Equal(Math.Sqrt(2.0), module, 12);
			Assert.Equal(45.0, argDeg, 12);
			Assert.Equal(Math.PI, new Complex().DegToRad(180.0), 12);
			Assert.Equal(90.0, new Complex().RadToDeg(Math.PI / 2.0), 12);
		}

		[Fact]
		public void PolarReadBackUsesAtan2Range()
		{
			double module, argRad, argDeg;
			new Complex(3.0, -4.0).GetPolarRadValue(out module, out argRad);
			Assert.Equal(5.0, module, 12);
			// Atan2 gives angles in (-pi, pi], so 3 - 4i yields a negative angle rather than one
			// above pi.
			Assert.Equal(Math.Atan2(-4.0, 3.0), argRad, 12);
			Assert.True(argRad < 0.0);

			new Complex(-1.0, 0.0).GetPolarDegValue(out module, out argDeg);
			Assert.Equal(1.0, module);
			Assert.Equal(180.0, argDeg, 12);
		}

		// arithmetic
		[Fact]
		public void DoesTheFourOperations()
		{
			Complex a = new Complex(1.0, 2.0);
			Complex b = new Complex(3.0, 4.0);
			Assert.True(a + b == new Complex(4.0, 6.0));
			Assert.True(a - b == new Complex(-2.0, -2.0));
			// (1 + 2i)(3 + 4i) = 3 + 4i + 6i - 8 = -5 + 10i.
			Assert.True(a * b == new Complex(-5.0, 10.0));
			Complex q = a / b;
			// Multiplying top and bottom by 3 - 4i gives (11 + 2i) / 25, which is 0.44 + 0.08i.
			Assert.Equal(0.44, q.real, 12);
			Assert.Equal(0.08, q.imaginary, 12);
		}

		[Fact]
		public void ZeroDivisorGivesNaNWithoutThrowing()
		{
			Complex q = new Complex(1.0, 2.0) / new Complex();
			Assert.True(double.IsNaN(q.real));
			Assert.True(double.IsNaN(q.imaginary));
		}

		// integer power
		[Fact]
		public void RaisesToIntegerPower()
		{
			// (1 + i)^2 = 2i, and 2i(1 + i) = -2 + 2i.
			Assert.True(new Complex(1.0, 1.0).CExp(3) == new Complex(-2.0, 2.0));
		}

		[Fact]
		public void PowerZeroOneNegativeAndMinValue()
		{
			Complex z = new Complex(1.0, 1.0);
			Assert.True(z.CExp(0) == new Complex(1.0, 0.0));
			Assert.True(new Complex().CExp(0) == new Complex(1.0, 0.0));

			Complex one = z.CExp(1);
			Assert.True(one == z);
			// CExp(1) must return an object equal to z but not z itself.
			Assert.NotSame(z, one);

			// (1 + i)^-2 = 1 / (2i) = -0.5i.
			Complex inverse = z.CExp(-2);
			Assert.Equal(0.0, inverse.real, 12);
			Assert.Equal(-0.5, inverse.imaginary, 12);

			// int.MinValue has no positive counterpart in int, and the fact expects
			// OverflowException for it.
			Assert.Throws<OverflowException>(() => z.CExp(int.MinValue));
		}

		// compare and conjugate
		[Fact]
		public void ComparesAndConjugates()
		{
			Complex z = new Complex(1.0, 2.0);
			Assert.True(z == new Complex(1.0, 2.0));
			Assert.True(z.Equals(new Complex(1.0, 2.0)));
			Assert.True(!z == new Complex(1.0, -2.0));
		}

		[Fact]
		public void ComparisonIsExactOnBothParts()
		{
			Complex z = new Complex(0.3, 0.3);
			// In double, 0.1 + 0.2 is not exactly 0.3, so equality allows no tolerance on either
			// part.
			Assert.True(z != new Complex(0.1 + 0.2, 0.3));
			Assert.True(z != new Complex(0.3, 0.1 + 0.2));
			// Equals given a string returns false rather than throwing.
			Assert.False(z.Equals("0.3 + 0.3i"));
			Assert.Equal(new Complex(0.3, 0.3).GetHashCode(), z.GetHashCode());
		}

		// text
		[Fact]
		public void PrintsCartesianText()
		{
			Assert.Equal("1 - 2i", new Complex(1.0, -2.0).ToString());
		}

		[Fact]
		public void TextPrecisionAndForms()
		{
			// The default text rounds to three decimals, so 1.23456 prints as 1.235.
			Assert.Equal("1.235 + 0i", new Complex(1.23456, 0.0).ToString());
			// Asking for 20 digits still prints one third with 14 decimals.
			Assert.Equal("0.33333333333333 + 1i", new Complex(1.0 / 3.0, 1.0).ToString(20));
			Assert.Equal("3 + 1i", new Complex(2.6, 1.2).ToString(0));
			Assert.Equal("0.123456 + 0.25i", new Complex(0.123456, 0.25).ToString(Complex.Mode.CARTESIAN));
			Assert.Equal("-0.5 + 0.5i", new Complex(-0.5, 0.5).ToString());
			// With two decimals, 0.0004 is still expected as 0.0004 and not as 0.
			Assert.Equal("0.0004 + 0i", new Complex(0.0004, 0.0).ToString(2));
			// Polar text puts the modulus and the argument in brackets separated by " ; ", with a
			// degree sign only in the degree form.
			Assert.Equal("[2 ; 90°]", new Complex(0.0, 2.0).ToString(Complex.Mode.POLAR_DEG, 3));
			Assert.Equal("[1 ; 1.571]", new Complex(0.0, 1.0).ToString(Complex.Mode.POLAR_RAD, 3));
		}
	}
}
