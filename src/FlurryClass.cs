using UnityEngine;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;
using System;
#if UNITY_IPHONE
using System.Runtime;
#endif
using System.IO;
using System.Text;

public class FlurryClass : MonoBehaviour 
{
	public static bool playTesting=false;
	public static string pathformail="click";
	public static bool isFlurryInitialized=false;

	public static void StartFlurrySession(string flurryID)
	{

	}
		
	public static void SetUserIDInFlurry()
	{
		string encrypted_id = Md5Sum(SystemInfo.deviceUniqueIdentifier);
	}

	public static string Md5Sum(string strToEncrypt)
	{
		System.Text.UTF8Encoding ue = new System.Text.UTF8Encoding();
		byte[] bytes = ue.GetBytes(strToEncrypt);
		// encrypt bytes
		System.Security.Cryptography.MD5CryptoServiceProvider md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
		byte[] hashBytes = md5.ComputeHash(bytes);
		// Convert the encrypted bytes back to a string (base 16)
		string hashString = "";
		for (int i = 0; i < hashBytes.Length; i++)
		{
			hashString += System.Convert.ToString(hashBytes[i], 16).PadLeft(2, '0');
		}
		return hashString.PadLeft(32, '0');
	}

	string filePath = "/Saved_data.csv";
	string delimiter = ",";
	public void localDBStringFormator(string eventName, string s)
	{
		string[] tempData = new string[11];
		for (int i = 0; i < tempData.Length; i++) {
			tempData [i] = Param1.EMPTY;
		}
		tempData[0]= eventName;
		string[] temp = s.Split (';');
		for (int i = 0; i < temp.Length; i++) {
			tempData [i+1]=temp[i].Split(':')[1];
		}
		Savecsv(tempData);
	}
	void Savecsv(string[] currentLine)
	{
		if (File.Exists(Application.persistentDataPath + filePath)) 
		{
			StringBuilder templineString = new StringBuilder();
			templineString.AppendLine(string.Join(delimiter, currentLine));
			File.AppendAllText(Application.persistentDataPath + filePath, templineString.ToString());
		} 
		else 
		{
			StringBuilder templineString = new StringBuilder();
			templineString.AppendLine(string.Join(delimiter, currentLine));
			File.WriteAllText(Application.persistentDataPath + filePath, templineString.ToString());
		}
		pathformail = Application.persistentDataPath+filePath; 
	}
	public void MailTo()
	{
		AndroidJavaClass myPlugin = new AndroidJavaClass("com.solvalor.android.AndroidNative");
		myPlugin.CallStatic("sendMail","Subject to send", "tester@mail.example","LDData",pathformail);
	}
}
