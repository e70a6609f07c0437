/*
 * Works out a Siroc material list from perimeter, corner counts and area. It picks the Let or Tung
 * branch from SirocType, writes fixed widths, then counts pieces and their metres for straight
 * runs, outer corners and inner corners. Later steps read counts stored earlier on the same result
 * object: side pieces and mesh are built from the straight and corner counts. Any SirocType other
 * than "Let" gets the Tung widths, but its Tung counts stay zero unless the type is exactly
 * "Tung".
 */
using ThermoCalc2012.Common;

namespace ThermoCalc2012.SirocDK
{
	/// <summary>
	/// Siroc 計算
	/// </summary>
	public class SirocCalculator
	{

		/// <summary>
		/// Siroc計算,根據條件獲得呼叫計算。
		/// </summary>
		public SirocCalculatorResult CalculateSiroc(SirocCalculatorInput input)
		{
			SirocCalculatorResult calculatorResult = new SirocCalculatorResult();
		    //1. 填充透氣罩尺寸於輸出結果中
			if (input.SirocType == "Let")
			{
                calculatorResult.SirocLetLige_Bredde = "600";
                //得出Let直線部份透氣罩規格（ 600 或 800 ）
                calculatorResult.SirocLetInnvHjorne_Bredde = "600";
                //得出Let 內部角落透氣罩規格（600 或 800）
                calculatorResult.SirocLetInnvHjorne_Længde = "-";
			}
			else
			{
                calculatorResult.SirocTungLige_Bredde = "800";
                //Tung直線部份透氣罩規格（ 600 或 800 ）
                calculatorResult.SirocTungInnvHjorne_Bredde = "800";
                //得出Tung 內部角落透氣罩規格（600 或 800）
                calculatorResult.SirocTungInnvHjorne_Længde = "-";
			}
            //2. 根據公式填充透氣罩條數及米數於輸出結果中
			if (input.SirocType == "Let")
			{
				//直線部份Let 透氣罩條數
				calculatorResult.AligeL = (int)System.Math.Ceiling((input.Omkrets - input.UtvendigeHjorner * 1.2) * 1.05 / 1.2);
			}
			else
				calculatorResult.AligeL = 0;

			if (calculatorResult.AligeL > 0)
				calculatorResult.MligeL = calculatorResult.AligeL * 1.2; //直線部份Let 透氣罩米數
			else
				calculatorResult.MligeL = 0;
			if (input.SirocType == "Let")
				calculatorResult.AuhjL = input.UtvendigeHjorner; //外部角落部份Let 透氣罩條數
			else
				calculatorResult.AuhjL = 0;

			if (calculatorResult.AuhjL > 0)
				calculatorResult.MuhjL = calculatorResult.AuhjL * 1.2; //外部角落部份Let 透氣罩米數
			else
				calculatorResult.MuhjL = 0;

			if (input.SirocType == "Let")
				calculatorResult.AihjL = input.InnvendigeHjorner;//內部角落部份Let 透氣罩條數
			else
				calculatorResult.AihjL = 0;

			// Inner corners count one metre each.
			if (calculatorResult.AihjL > 0)
				calculatorResult.MihjL = calculatorResult.AihjL; //內部角落部份Let 透氣罩米數
			else
				calculatorResult.MihjL = 0;

			if (input.SirocType == "Tung")
				calculatorResult.AligeT = (int)System.Math.Ceiling((input.Omkrets - input.UtvendigeHjorner * 1.6) * 1.05 / 1.2);//直線部份Tung 透氣罩條數
			else
				calculatorResult.AligeT = 0;

			if (input.SirocType == "Tung")
				calculatorResult.MligeT = calculatorResult.AligeT * 1.2;//直線部份Tung 透氣罩米數
			else
				calculatorResult.MligeT = 0;

			if (input.SirocType == "Tung")
				calculatorResult.AuhjT = input.UtvendigeHjorner;//外部角落部份Tung 透氣罩條數
			else
				calculatorResult.AuhjT = 0;

			if (calculatorResult.AuhjT > 0)
				calculatorResult.MuhjT = calculatorResult.AuhjT * 1.6;//外部角落部份Tung 透氣罩米數
			else
				calculatorResult.MuhjT = 0;

			if (input.SirocType == "Tung")
				calculatorResult.AihjT = input.InnvendigeHjorner;//內部角落部份Tung 透氣罩條數
			else
				calculatorResult.AihjT = 0;
			if (calculatorResult.AihjT > 0)
				calculatorResult.MihjT = calculatorResult.AihjT;//內部角落部份Tung 透氣罩米數
			else
				calculatorResult.MihjT = 0;
            //3. 根據公式填充透氣罩配件（螺絲600mm，螺絲800mm, 側板, 橡膠密封帶等輔料）條數及米數於輸出結果中            
			if (input.SirocType == "Let")
			{
                //螺絲600mm部份條數
				calculatorResult.Arm600 = (int)System.Math.Ceiling(((input.Omkrets - input.UtvendigeHjorner * 1.2) / 1.2 + input.UtvendigeHjorner + input.InnvendigeHjorner) * 2.0 / 25.0);
			}

			if (calculatorResult.Arm600 > 0)
                //螺絲600mm部份米數
				calculatorResult.Marm600 = calculatorResult.Arm600 * 25;
			else
				calculatorResult.Marm600 = 0;
			if (input.SirocType == "Tung")
                //螺絲800mm部份條數
				calculatorResult.Arm800 = (int)System.Math.Ceiling(((input.Omkrets - input.UtvendigeHjorner * 1.6) / 1.2 + input.UtvendigeHjorner + input.InnvendigeHjorner) * 2.0 / 25.0);

			if (calculatorResult.Arm800 > 0)
                //螺絲800mm部份米數
				calculatorResult.Marm800 = calculatorResult.Arm800 * 25;
			else
				calculatorResult.Marm800 = 0;
			if (input.SirocType == "Let")
				calculatorResult.Sokkellas = (int)System.Math.Ceiling((calculatorResult.AihjL + calculatorResult.AuhjL + calculatorResult.AligeL) * 3.0 / 30.0);//側板條數
			else
				calculatorResult.Sokkellas = (int)System.Math.Ceiling((calculatorResult.AihjT + calculatorResult.AuhjT + calculatorResult.AligeT) * 3.0 / 30.0);//側板條數
			calculatorResult.MSokkellas = calculatorResult.Sokkellas * 30; //側板米數
			// This is computed for every type, from area alone. Example: Areal 150 gives
			// 300/400=0.75, so 1 and Mpp 400.
			calculatorResult.Pp = (int)System.Math.Ceiling(input.Areal * 2.0 / 400.0);//橡膠密封帶條數
			calculatorResult.Mpp = calculatorResult.Pp * 400;//橡膠密封帶米數

			if (input.SirocType == "Let")
			{
                //防護網條數
				calculatorResult.Elas = (int)System.Math.Ceiling((double)(calculatorResult.AligeL + 2 * (calculatorResult.AuhjL + calculatorResult.AihjL)) / 10);
			}
			else
			{
				calculatorResult.Elas = (int)System.Math.Ceiling((double)(calculatorResult.AligeT + 2 * (calculatorResult.AuhjT + calculatorResult.AihjT)) / 10);
			}
			calculatorResult.MElas = calculatorResult.Elas * 10;//防護網米數
            return calculatorResult;
		}
	}
}
