/*
 * Each entry gets an id string "0", "1", "2" and so on from a static counter that rises on every
 * construction.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;

public class CommonData2
{
    public static int number = 0;
    public string cId;        
    public string cName;      
    public string cInfo;      
    
    public CommonData2(string name ,string info)
    {
        cId = CommonData2.number.ToString();
        CommonData2.number++;
        cName = name;
        cInfo = info; 
    }

    public static CommonData2 GetCommonData2ByName(List<CommonData2> list ,string name)
    {
        foreach (var cd in list)
        {
            // cName is used as a regex pattern and must match all of name: cName "Atk\d" finds
            // "Atk2".
            if (Regex.Match(name,cd.cName).Value.Equals(name))
            {
                return cd;
            }
        }

        return null;
    }
}
