/*
 * Computes material quantities for a wall build from inputs the caller sets on public fields and
 * properties, including the arrSmyglist string grid, before calling CalculateThermomur. The
 * constructor fills arrArmmatrise, a 21-row lookup keyed by column 0 in steps of 10.
 * FinnArmmatriseValue searches that table to turn a rounded area into the counts held in columns 1
 * and 2. CalculateThermomur builds a ThermoCalculatorResult step by step, deriving later
 * quantities from earlier ones. It ends by summing each quantity times its per-unit _last factor
 * into lastevolum.
 */
using ThermoCalc2012.Common;

namespace ThermoCalc2012.ThermoCalc
{
  public class ThermoCalculator
  {
    /// <summary>
    /// CalculateThermomur reads rows 0 to 9 and parses columns 0 to 2 as numbers; row 10 and column
    /// 3 are not read.
    /// </summary>
    public string[,] arrSmyglist = new string[11, 4];
    /// <summary>
    /// Column 0 holds the thresholds 0, 10, up to 200, and columns 1 and 2 hold the counts
    /// FinnArmmatriseValue returns; column 3 is never set and stays 0.
    /// </summary>
    public double[,] arrArmmatrise = new double[21, 4];
    public double antallLopemeterVegg;
    public int antallUtvendigeHjorner { get; set; }
    public int antallInnvendigeHjorner { get; set; }
    public int antallFrittstaaendeVegger { get; set; }
    public double hoydeMedStdBlokk { get; set; }
    public double antallMeterHalvblokk { get; set; }
    public int antallHjornerHalvblokk { get; set; }
    public double antallMeterUblokk { get; set; }
    public int antallHjornerUBlokk { get; set; }
    public double antallM2PussetVegg { get; set; }
    public double antallM2VeggMedTetningsmembran { get; set; }
    public double antallMeterSaal { get; set; }
    public double arealGulvisolasjon { get; set; }

    public ThermoCalculator()
    {
      this.InitializeArmeringsMatrise();
    }

    private void InitializeArmeringsMatrise()
    {
      this.arrArmmatrise[0, 0] = 0;
      this.arrArmmatrise[0, 1] = 0;
      this.arrArmmatrise[0, 2] = 0;

      this.arrArmmatrise[1, 0] = 10;
      this.arrArmmatrise[1, 1] = 0;
      this.arrArmmatrise[1, 2] = 1;

      this.arrArmmatrise[2, 0] = 20;
      this.arrArmmatrise[2, 1] = 0;
      this.arrArmmatrise[2, 2] = 1;

      this.arrArmmatrise[3, 0] = 30;
      this.arrArmmatrise[3, 1] = 0;
      this.arrArmmatrise[3, 2] = 2;

      this.arrArmmatrise[4, 0] = 40;
      this.arrArmmatrise[4, 1] = 0;
      this.arrArmmatrise[4, 2] = 2;

      this.arrArmmatrise[5, 0] = 50;
      this.arrArmmatrise[5, 1] = 1;
      this.arrArmmatrise[5, 2] = 0;

      this.arrArmmatrise[6, 0] = 60;
      this.arrArmmatrise[6, 1] = 0;
      this.arrArmmatrise[6, 2] = 3;

      this.arrArmmatrise[7, 0] = 70;
      this.arrArmmatrise[7, 1] = 1;
      this.arrArmmatrise[7, 2] = 1;

      this.arrArmmatrise[8, 0] = 80;
      this.arrArmmatrise[8, 1] = 0;
      this.arrArmmatrise[8, 2] = 4;

      this.arrArmmatrise[9, 0] = 90;
      this.arrArmmatrise[9, 1] = 1;
      this.arrArmmatrise[9, 2] = 2;

      this.arrArmmatrise[10, 0] = 100;
      this.arrArmmatrise[10, 1] = 2;
      this.arrArmmatrise[10, 2] = 0;

      this.arrArmmatrise[11, 0] = 110;
      this.arrArmmatrise[11, 1] = 2;
      this.arrArmmatrise[11, 2] = 1;

      this.arrArmmatrise[12, 0] = 120;
      this.arrArmmatrise[12, 1] = 2;
      this.arrArmmatrise[12, 2] = 1;

      this.arrArmmatrise[13, 0] = 130;
      this.arrArmmatrise[13, 1] = 2;
      this.arrArmmatrise[13, 2] = 2;

      this.arrArmmatrise[14, 0] = 140;
      this.arrArmmatrise[14, 1] = 2;
      this.arrArmmatrise[14, 2] = 2;

      this.arrArmmatrise[15, 0] = 150;
      this.arrArmmatrise[15, 1] = 3;
      this.arrArmmatrise[15, 2] = 0;

      this.arrArmmatrise[16, 0] = 160;
      this.arrArmmatrise[16, 1] = 3;
      this.arrArmmatrise[16, 2] = 1;

      this.arrArmmatrise[17, 0] = 170;
      this.arrArmmatrise[17, 1] = 3;
      this.arrArmmatrise[17, 2] = 1;

      this.arrArmmatrise[18, 0] = 180;
      this.arrArmmatrise[18, 1] = 3;
      this.arrArmmatrise[18, 2] = 2;

      this.arrArmmatrise[19, 0] = 190;
      this.arrArmmatrise[19, 1] = 3;
      this.arrArmmatrise[19, 2] = 2;

      this.arrArmmatrise[20, 0] = 200;
      this.arrArmmatrise[20, 1] = 4;
      this.arrArmmatrise[20, 2] = 0;
    }

    public ThermoCalculatorResult CalculateThermomur()
    {
      var result = new ThermoCalculatorResult();

      for (var i = 0; i <= 9; i++)
      {
        result.arrSmyglistRes[i, 0] = System.Convert.ToDouble(this.arrSmyglist[i, 0]) *
          System.Convert.ToDouble(this.arrSmyglist[i, 1]) * System.Convert.ToDouble(this.arrSmyglist[i, 2]);
        result.vd = result.vd + result.arrSmyglistRes[i, 0];

        result.arrSmyglistRes[i, 0] = (System.Convert.ToDouble(this.arrSmyglist[i, 0]) +
          System.Convert.ToDouble(this.arrSmyglist[i, 1])) * 2 * System.Convert.ToDouble(this.arrSmyglist[i, 2]);
        result.Smug_meter = result.Smug_meter + result.arrSmyglistRes[i, 0];
      }

      // hjblSTD and hjbl use the same outer-corner term but weigh inner corners 0.12 versus 0.36;
      // with height 0.9 (ratio 3), 2 outer corners and 1 inner corner give 2.52 and 3.24 before
      // rounding.
      result.hjblSTD = MathHelper.Ceiling(
        (this.antallUtvendigeHjorner * (this.hoydeMedStdBlokk / 0.3) * 0.36) +
        (this.antallInnvendigeHjorner * (this.hoydeMedStdBlokk / 0.3) * 0.12), 1.44);

      result.hjbl = MathHelper.Ceiling(
        ((this.antallUtvendigeHjorner * (this.hoydeMedStdBlokk / 0.3) * 0.36) +
        (this.antallInnvendigeHjorner * (this.hoydeMedStdBlokk / 0.3) * 0.36)), 1.44);

      // Takes the wall area with 2 % added, minus the vd total from the grid and the already
      // rounded hjblSTD.
      result.antallPakkerStd350 = MathHelper.Ceiling(
        (this.antallLopemeterVegg * this.hoydeMedStdBlokk * 1.02) - result.vd - result.hjblSTD, 1.44);
      result.stdbl_last = 0.35;

      result.stdblvh = MathHelper.Ceiling(
        this.antallFrittstaaendeVegger * this.hoydeMedStdBlokk * 1.20, 1.44);
      // stdaa is what remains of antallPakkerStd350 after the stdblvh share is taken out.
      result.stdaa = MathHelper.Ceiling(result.antallPakkerStd350 - result.stdblvh, 1.44);

      result.hjbl_last = 0.40;
      // Vhjbl and Hhjbl are computed identically, each from half of hjbl.
      result.Vhjbl = MathHelper.Ceiling(result.hjbl / 2, 0.36);
      result.Hhjbl = MathHelper.Ceiling(result.hjbl / 2, 0.36);
      result.hlbl = MathHelper.Ceiling(this.antallMeterHalvblokk * 0.15 * 1.02, 1.44);
      result.hlbl_last = 0.35;

      result.hlblhj = MathHelper.Ceiling(this.antallHjornerHalvblokk * 0.15 * 1.2, 1.44);
      result.hlblaa = MathHelper.Ceiling(result.hlbl - result.hlblhj, 1.44);
      result.Ublm2 = MathHelper.Ceiling(this.antallMeterUblokk * 0.3 * 1.02, 1.44);
      result.Ublm2_last = 0.35;

      result.Ublhj = MathHelper.Ceiling(this.antallHjornerUBlokk * 0.3 * 1.20, 1.44);
      result.Ublaa = MathHelper.Ceiling(result.Ublm2 - result.Ublhj, 1.44);
      // Fkil is derived from the already rounded Ublm2, so it depends on that rounding and not on
      // the raw length.
      result.Fkil = MathHelper.Ceiling(result.Ublm2 / 1.44 * 4 * 2 / 25, 1.0);
      result.Smug_pk = MathHelper.Ceiling(result.Smug_meter / 1.2, 10);
      result.Smug_last = 0.021;

      // Dividing the rounded length by 1.2 turns it back into a count; StkPlastkile is twice that
      // count.
      result.StkSaal = MathHelper.Ceiling(this.antallMeterSaal * 1.05, 1.2) / 1.2;
      result.StkPlastkile = result.StkSaal * 2;
      result.StkSaal_last = 0.094;

      result.sekkPU = MathHelper.Roundup(this.antallM2PussetVegg * 12.5 / 25, 0);
      result.sekkPU_last = 0.02;

      result.mVev = this.antallM2PussetVegg * 1.1;
      // mVev is the plastered area plus 10 %; after MathHelper.Roundup with -1, it is converted to
      // int and looked up in arrArmmatrise, column 1 for mVev50 and column 2 for mVev20.
      result.mVev50 = this.FinnArmmatriseValue(
        System.Convert.ToInt32(MathHelper.Roundup(result.mVev, -1)), 1);
      result.mVev50_last = 0.032;
      result.mVev20 = this.FinnArmmatriseValue(
        System.Convert.ToInt32(MathHelper.Roundup(result.mVev, -1)), 2);
      result.mVev20_last = 0.014;
      result.stkEl = MathHelper.Roundup(this.antallM2VeggMedTetningsmembran / 10, 0);
      result.stkEl_last = 0.03;
      // Fb, Tkl and Sk each build on earlier results, so their order must be kept; their _last
      // factors are 0, so they add nothing to lastevolum.
      result.Fb = MathHelper.Ceiling((result.antallPakkerStd350 + result.hjbl) / 1.4, 20);
      result.Fb_last = 0;
      result.Tkl = MathHelper.Roundup(result.Fb * 2 / 20, 0);
      result.Tkl_last = 0.0;
      result.Sk = MathHelper.Roundup(result.antallPakkerStd350 / 25, 0);
      result.Sk_last = 0.0;
      result.armering = MathHelper.Roundup(
        ((this.antallLopemeterVegg * this.hoydeMedStdBlokk) + (this.antallMeterHalvblokk * 0.15) +
        (this.antallMeterUblokk * 0.3)) * 5.3 + (this.antallMeterSaal * 1.7), 0);

      result.betong = MathHelper.Roundup(
        (result.antallPakkerStd350 + result.hjbl + result.hlbl + result.Ublm2 - result.vd) * 0.15 +
        (this.antallMeterSaal * 0.08), 0);
      // Giso_last and Pfolie_last already have their factor applied here, which is why lastevolum
      // adds them without multiplying.
      result.Giso = MathHelper.Ceiling(this.arealGulvisolasjon * 2, 4.32);
      result.Giso_last = result.Giso * 0.1;
      result.Pfolie = MathHelper.Ceiling(this.arealGulvisolasjon * 1.02, 135);
      result.Pfolie_last = result.Pfolie / 135 * 0.05;

      // Sum of each quantity times its per-unit factor; changing any _last value above changes
      // only this total.
      result.lastevolum =
        result.antallPakkerStd350 * result.stdbl_last + result.hjbl * result.hjbl_last +
        result.hlbl * result.hlbl_last + result.Ublm2 * result.Ublm2_last +
        result.Smug_pk * result.Smug_last + result.StkSaal * result.StkSaal_last +
        result.sekkPU * result.sekkPU_last + result.mVev50 * result.mVev50_last +
        result.mVev20 * result.mVev20_last + result.stkEl * result.stkEl_last +
        result.Fb * result.Fb_last + result.Tkl * result.Tkl_last + result.Sk * result.Sk_last +
        result.Giso_last + result.Pfolie_last;
      return result;
    }

    /// <summary>
    /// Returns column nCol of the first row whose column-0 threshold is at least dVal, and nCol
    /// must be 0 to 3. For example, dVal 35 hits the row for 40, giving 0 in column 1 and 2 in
    /// column 2. A dVal of 0 or below hits row 0, and anything above 200 falls through to the last
    /// row (4 and 0).
    /// </summary>
    public int FinnArmmatriseValue(int dVal, int nCol)
    {
      var nTall = 0;
      var nValg = 0;

      for (nValg = 0; nValg <= (this.arrArmmatrise.GetLength(0) - 1); nValg++)
      {
        if (this.arrArmmatrise[nValg, 0] >= dVal)
        {
          nTall = System.Convert.ToInt32(this.arrArmmatrise[nValg, nCol]);
          return nTall;
        }
      }

      nTall = System.Convert.ToInt32(this.arrArmmatrise[this.arrArmmatrise.GetLength(0) - 1, nCol]);
      return nTall;
    }
  }
}
