/*
 * Static helpers for looking up a child by name, building save-file paths under the persistent
 * data folder, and shortening large numbers with a unit letter.
 */
using System;
using UnityEngine;

public class Comm
    {
    
    public static string SavePath = Application.persistentDataPath + "/saveFile.json";
    public static string SavePath2 = Application.persistentDataPath + "/saveFile2.json";

    /// <summary>
    /// 获取兄弟节点
    /// </summary>
    /// <param name="objParent"></param>
    /// <param name="strBrotherName"></param>
    /// <returns></returns>
    public static Transform GetBrother(Transform objParent, string strBrotherName)
    {
        foreach (Transform tfGo in objParent)
        {
            if (tfGo.name == strBrotherName)
            {
                return tfGo;
            }
        }
        return null;
    }

    /// <summary>
    /// Divides by the largest power of a thousand that the digit count exceeds and rounds the
    /// result. For example, 1234567 has 7 digits, so it becomes 1.234567, rounds to 1.235 and
    /// returns "1.235m". 1500 gives "1.5k", and 999 is returned unchanged.
    /// </summary>
    public static string ConvertToUnit(double Number)
    {
        string strUnit = "";
        // Only the digits of the whole part count (a minus sign too), so a fraction or a large
        // number's exponent notation does not move the unit.
        int iDigit = Math.Floor(Number).ToString("F0").Length;
        double dNumber = 0;
        int iAccuracy = 1;
        if (iDigit > 18)
        {
            dNumber = Number / 1E+18;
            strUnit = "A";
            iAccuracy = 3;
        }
        else if (iDigit > 15)
        {
            dNumber = Number / 1E+15;
            strUnit = "q";
            iAccuracy = 3;
        }
        else if (iDigit > 12)
        {
            dNumber = Number / 1E+12;
            strUnit = "t";
            iAccuracy = 3;
        }
        else if (iDigit > 9)
        {
            dNumber = Number / 1E+09;
            strUnit = "b";
            iAccuracy = 3;
        }
        else if (iDigit > 6)
        {
            dNumber = Number / 1E+06;
            strUnit = "m";
            iAccuracy = 3;
        }            
        else if (iDigit > 3)
        {
            dNumber = Number / 1E+03;
            strUnit = "k";
            iAccuracy = 2;
        }
        else
        {
            dNumber = Number;
        }

        dNumber = Math.Round(dNumber, iAccuracy);
        return dNumber + strUnit;
    }
}
