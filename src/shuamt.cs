/*
 * Static counters shared across scripts, reset to zero when this component starts.
 */
using UnityEngine;

public class shuamt : MonoBehaviour
{
		public static int amount;	
		public static int bossamt;
		public static int ShuCount = 0;
		void Start ()
	{
				ShuCount = 0;
				amount = 0;
				bossamt=0;
		}

}
