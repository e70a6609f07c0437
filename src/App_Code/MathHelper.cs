/*
 * Rounding helpers that push a value up to a step boundary after first rounding it to two
 * decimals, plus a string helper that swaps decimal points for commas.
 */
using System;

namespace ThermoCalc2012.Common
{
	public static class MathHelper
	{
		
		/// <summary>
		/// 以ntype為進位差舍取條件值nVal進條件之方法。如nVal=109.5,ntype=-1,則將109.5進為110 (0=進整數, -1=進10, -2=進100, -3=進1000,其他值返回-1; 先四捨五入至小數點後2位)
		/// </summary>
		public static double Roundup(double nVal,double ntype)
		{
			double nRet = 0;
			double nInt=0;
			// Starting at -1 means any ntype other than 0, -1, -2 or -3 falls through every branch
			// and returns -1.
			nRet = -1;
			nVal = Math.Round(nVal,2);
			if(ntype == 0)
			{
				nInt = Math.Floor(nVal);
				if(nInt < nVal)
					nRet = nInt + 1;
				else
					nRet = nInt;
			}
			else if(ntype == -1)
			{
				// Example: 109.5 gives Floor(10.95)=10, and 100 < 109.5, so it becomes 11 and then
				// 110.
				nInt = Math.Floor(nVal/10);
				if(nInt*10 < nVal)
					nInt ++;
				nInt = nInt * 10;
				nRet = nInt;
			}
			else if(ntype == -2)
			{
				nInt = Math.Floor(nVal/100);
				if(nInt*100 < nVal)
					nInt ++;
				nInt = nInt * 100;
				nRet = nInt;
			}
			else if(ntype == -3)
			{
				nInt = Math.Floor(nVal/1000);
				if(nInt*1000 < nVal)
					nInt ++;
				nInt = nInt * 1000;
				nRet = nInt;
			}
			return nRet;

		}

		/// <summary>
		/// 輸入值 nVal 以dDel 為進位差, 返回最近且大於等於條件值(nVal) 之dDel的倍數。
		/// </summary>
		public static double Ceiling(double nVal,double dDel)
		{
			double nRet=0;
			double nDiv=0;
			
			nVal = Math.Round(nVal,2);
			nDiv = Math.Floor(nVal/dDel);
		
			// Comparing after rounding keeps an exact multiple from being pushed up one step.
			// Example: 7.3 with step 0.5 gives Floor(14.6)=14, 7.0 < 7.3, so the result is 7.5.
			if(Math.Round(((nDiv)*dDel),2) < nVal)
				nRet = Math.Round(((nDiv +1)*dDel),2);
			else
				nRet = Math.Round((nDiv*dDel),2);
			return nRet;
		}

		/// <summary>
		/// 將字符串中的所有小數點替換成逗號格式，如沒有小數點的直接返回原字符串,若為空則顯示0
		/// </summary>
		public static string ReplaceComma(string sVal)
		{
		    string sOut = null;
            // A null or empty input returns "0"; otherwise every "." becomes ",".
            if (!string.IsNullOrEmpty(sVal))
            {
                sVal = sVal.Replace(".", ",");
                sOut = sVal;
            }
            else
                sOut = "0";
            return sOut;
		}
	}
}
