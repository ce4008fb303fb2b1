/*
 * Opens the ShareSDK share dialog with a fixed message, title, links and a screenshot path, and
 * logs the outcome. getCaptureImagePath picks a per-platform folder for Screenshot.jpg.
 * shareFriend then packs everything into a Hashtable, wraps shareResultHandler in a
 * ShareResultEvent and calls ShareSDK.showShareView for any platform. The handlers only print
 * results or error codes.
 */
using System;
using System.Collections;
using UnityEngine;
using cn.sharesdk.unity3d;

namespace com.tortevik.share{
	public class ShareFriend : MonoBehaviour {

		public static string getCaptureImagePath() {
			string fileName = "Screenshot.jpg";
			string imagePath = string.Empty;
			// Mobile builds use persistentDataPath. On any platform not listed, the folder stays
			// empty and the result is just /Screenshot.jpg.
			if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer) {
				imagePath = Application.persistentDataPath;
			}
			else if (Application.platform == RuntimePlatform.WindowsPlayer) 
			{
				imagePath = Application.dataPath;
			}              
			else if(Application.platform == RuntimePlatform.WindowsEditor)
			{
				imagePath = Application.dataPath;
				// In the editor, dataPath ends in /Assets, so removing it leaves the project
				// folder.
				imagePath = imagePath.Replace("/Assets", null);
			}
			imagePath = imagePath + "/" + fileName;
			return imagePath;

		}

		public static bool shareFriend(string txt, string pic){
			string content = "我正在玩《暴打萌鼠》,一起来玩吧!";
			string image = getCaptureImagePath();
			Hashtable content1 = new Hashtable();
			content1["content"] = content;
			content1["image"] = image;
			content1["title"] = "暴打萌鼠";
			content1["description"] = "暴打萌鼠";
			content1["url"] = "http://www.mouse-game.example";
			content1["type"] = Convert.ToString(2);
			content1["siteUrl"] = "http://site.mouse-game.example";
			content1["site"] = "示例工作室";
			
			ShareResultEvent resultEvent = new ShareResultEvent(shareResultHandler);
			ShareSDK.showShareView (PlatformType.Any,content1,resultEvent);
			// Returns true as soon as the dialog is requested; the share outcome reaches only
			// shareResultHandler.
			return true;
		}

		//分享操作执行后的回调接口
		static void shareResultHandler (ResponseState state, PlatformType type, Hashtable shareInfo, 
		                                Hashtable error,bool end)
		{
			// Success prints the returned share info as JSON, failure prints the error_code and
			// error_msg entries, cancel prints a notice, and any other state prints nothing.
			if(state == ResponseState.Success)
			{
				print ("share result :");
				print (MiniJSON.jsonEncode(shareInfo));
			}
			else if (state == ResponseState.Fail)
			{
				print ("fail! error code = " + error["error_code"] + "; error msg = " + error["error_msg"]);
			}
			else if (state == ResponseState.Cancel) 
			{
				print ("cancel !");
			}
		}

		/// <summary>
		/// Follows the same logging pattern for authorization results, and the next handler does
		/// the same for user-info results.
		/// </summary>
		static void AuthResultHandler (ResponseState state, PlatformType type, Hashtable error)
		{
			if(state == ResponseState.Success)
			{
				print ("success !");
			}
			else if(state == ResponseState.Fail)
			{
				print ("fail! error code = " + error["error_code"] + "; error msg = " + error["error_msg"]);
			}
		}

		static void GetUserInfoResultHandler (ResponseState state, PlatformType type, Hashtable user, 
		                                      Hashtable error)
		{
			if(state == ResponseState.Success)
			{
				print ("get user result :");
				print (MiniJSON.jsonEncode(user));
			}
			else if(state == ResponseState.Fail)
			{
				print ("fail! error code = " + error["error_code"] + "; error msg = " + error["error_msg"]);
			}	
		}
		
	}
}
