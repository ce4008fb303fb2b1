/*
 * Once Help003.help equals 2, destroys its object and resets PauseState.Flag to 0.
 */
using UnityEngine;
public class HelpWatcher : MonoBehaviour
{
	
        void Start()
        {
             
		
        }
	
        void Update()
        {
		if(Help003.help==2){
			Destroy(gameObject);
			PauseState.Flag=0;
		}
		
	}
}
