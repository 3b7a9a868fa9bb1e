/*
 * Static helpers for sprite swapping from Resources, reflection field reads, 2D distance,
 * direction and angle math, row layouts, and random picks. The random helpers rest on Shuffle,
 * which reorders an array in place. GetSomeFromArr and GetRandomSomeFromList therefore also
 * reorder the array or list they receive, while returning a sample.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using System.Reflection;
using UnityEngine.UI;
using System.Linq;

public class MTools
{
	public MTools ()
	{
		
	}
	/// <summary>
	/// If no Sprite loads at res, the Image sprite becomes null; the object must have an Image.
	/// </summary>
	public static void ChangeImage(GameObject go,string res){
		go.GetComponent<Image>().sprite=Resources.Load(res,typeof(Sprite)) as Sprite;
	}
		public static void ChangeSprite(GameObject go,string res){
		go.GetComponent<SpriteRenderer>().sprite=Resources.Load(res,typeof(Sprite)) as Sprite;
	}
    /// <summary>
    /// Reads a public field by name; an unknown name makes GetField return null and the call throw.
    /// </summary>
    public static object GetFieldFromString(object go, string field)
    {
        return go.GetType().GetField(field).GetValue(go);
    }
    public static int[] GetFieldFromStringIntArr(UnityEngine.Object go,string field)
	{
		return (int[])go.GetType().GetField(field).GetValue(go);
	}
	public static float GetDistance(Vector2 v1,Vector2 v2){
		return Mathf.Sqrt((v1.x-v2.x)*(v1.x-v2.x)+(v1.y-v2.y)*(v1.y-v2.y));
	}
	/// <summary>
	/// The points must differ, since the components are divided by their distance; the result is a
	/// unit vector from v1 toward v2.
	/// </summary>
	public static Vector2 GetFangxiang(Vector2 v1,Vector2 v2){
		float dx=v2.x-v1.x;
		float dy=v2.y-v1.y;
		float dis=GetDistance(v1,v2);
		return new Vector2(dx/dis,dy/dis);
	}
	public static Vector2 GetBoxRandomPoint(Vector2 v2,float fan){
		return new Vector2(v2.x+UnityEngine.Random.Range(-fan/2f,fan/2f),v2.y+UnityEngine.Random.Range(-fan/2f,fan/2f));
	}

	//获取乱序数组//
	public static int[] GetRandomArrDis(int m,int n){
	
		// Returns n distinct values from 0 to m-1; for example, m=5 and n=3 give three different
		// indices from 0..4.
		if(n>m){
			n=m;//避免越界//
		}
		int[] tempArr=new int[m];	
		for(int i=0;i<m;i++){
			tempArr[i]=i;
		}
		Shuffle(tempArr);
		
		//返回new的随机数组//
		int[] result=new int[n];
		for(int i=0;i<result.Length;i++){
			result[i]=tempArr[i];
		}
		return result;
	}
	
		/// <summary>
		/// Returns the first index whose element contains s as a substring, or -1.
		/// </summary>
		public static int StringContain(string[] sarr,string s){
		for(int i=0;i<sarr.Length;i++){
		if(sarr[i].Contains(s)){
			return i;
		}
		}
		return -1;
	}



	//获取一列的位置//
	public static Vector2[] GetPostionList(Vector2 zhongxin,float jiange,int number){

		// Centers number points on zhongxin, spaced by jiange; for example, center x 0, spacing
		// 100 and 3 points give x -100, 0 and 100.
		float weizhix=zhongxin.x-(number-1)*jiange/2;
		List<Vector2> vlist=new List<Vector2>();
		for(int i=0;i<number;i++){
			vlist.Add(new Vector2(weizhix,zhongxin.y));
			weizhix+=jiange;
		}

		return vlist.ToArray();
	}
		/// <summary>
		/// Returns the first n items after shuffling, or all items when n is at least the count.
		/// </summary>
		public static List<T> GetRandomSomeFromList<T>(List<T> list,int n){
		 List<T> middleList=ShuffleList<T>(list);
		 List<T> resultList=new List<T>();
		 int index=0;
		 foreach(T t in middleList){
		 	if(index==n){
		 		return resultList;
		 	}
		 	resultList.Add(t);
		 	index+=1;
		 }
		 return resultList;
	}
		/// <summary>
		/// Shuffles, then clears and refills the given list, so the caller's list is reordered and
		/// returned itself.
		/// </summary>
		public static List<T> ShuffleList<T>(List<T> list){
		T[] arr=list.ToArray();
		for(int i=0;i<arr.Length;i++){
			Shuffle(arr,i);
		}
		list.Clear();
		for(int i=0;i<arr.Length;i++){
				list.Add(arr[i]);
			}
		return list;
	}

	/// <summary>
	/// Shuffles the caller's array in place, then copies the first min(n, length) items.
	/// </summary>
	public static T[] GetSomeFromArr<T>(T[] arr,int n){
		List<T> list=new List<T>();
		Shuffle(arr);
		for(int i=0;i<n&&i<arr.Length;i++){
			list.Add(arr[i]);
		}
		return list.ToArray();
	}

	// 随机乱序 //
	public static void Shuffle<T>(T[] arr,int num=0){
		// Each position swaps with a random index anywhere in the array.
		for(int i=0;i<arr.Length;i++){			
			T temp=arr[i];
			int randomIndex=UnityEngine.Random.Range(0,arr.Length);
			arr[i]=arr[randomIndex];
			arr[randomIndex]=temp;
		}
	}

	//打印函数//

	public static string ShowArray<T>(T[][] arr){
		// Writes each row as {a,b} on its own line, logs the text and returns it.
		string str="";
		for(int i=0;i<arr.Length;i++){
			str+="{";
			for(int j=0;j<arr[i].Length;j++){
				if(j!=0){
					str+=",";
				}
				str+=arr[i][j];
			}
			str+="}\n";
		}
		Debug.Log(str);		
		return str;
	}
	
	
	/// <summary>
	/// Returns the first threshold p exceeds, moved up by chajia (half the gap between the first
	/// two thresholds, else 6), and its index. For example, fs {300,200,100} with p 250 gives
	/// {"250","1"}; p 50 matches none and gives {"50","3"}.
	/// </summary>
	public static string[] QujianXuanze(List<float> fs,float p){
		int index=0;
		float chajia=6f;
		if(fs.ToArray().Length>1){
			chajia=(fs[0]-fs[1])/2;
		}
		foreach(float f in fs){
			float fanwei=f;
			if(p>fanwei){
				return new string[]{(fanwei+chajia).ToString(),index.ToString()};
			}
			index++;
		}
		if(index==0){
			return new string[]{"-22","0"};
		}
		return new string[]{(fs.ToArray()[fs.ToArray().Length-1]-chajia).ToString(),fs.ToArray().Length.ToString()};
	}
	


		public static float AngleOfLine(Vector2 p1, Vector2 p2) {
			return Mathf.Atan2(p2.y - p1.y, p2.x - p1.x) * 180.0f / Mathf.PI;
		}
		public static float AngleOfXielv(float xielv, float p2) {
			
			return Mathf.Atan2(xielv, p2)  * 180.0f / Mathf.PI;
		}
		//返回两个值角度跟位置坐标
		public static Vector3[] GetYuanPosition(Vector2 yuandian, float changdu, float hu){
			// 0.017453292 converts degrees to radians. Returns the point changdu away at angle hu
			// and a rotation with z set to hu; for example, origin (0,0), length 10 and 90 degrees
			// give roughly (0,10,0).
			float hixy = Mathf.Sin(0.017453292f * hu) * changdu;
        	float hixx = Mathf.Cos(0.017453292f * hu) * changdu;
			Vector2 V = new Vector2(yuandian.x + hixx, yuandian.y + hixy);
			return new Vector3[]{new Vector3(V.x,V.y,0f) , new Vector3(0f,0f,hu)};
		}
		/// <summary>
		/// Removes only the last element equal to eleName; the array comes back unchanged if there
		/// is no match.
		/// </summary>
		public static string[] RemoveArrEle(string eleName,string[] arr){
         int po=-1;
		for(int i=0;i<arr.Length;i++){
			if(arr[i].Equals(eleName)){
				po=i;
			}
		}
		if(po!=-1){
			ArrayList arrlist=new ArrayList(arr);
			arrlist.RemoveAt(po);
			return arrlist.ToArray(typeof(string)) as string[];
		}
		return arr;
		}

}
