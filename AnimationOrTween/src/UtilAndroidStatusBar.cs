/*
 * Hides the Android status and navigation bars once, through JNI calls on the current Unity
 * activity. forceHiddenUI sets window flags, then decor-view system UI visibility; each setter
 * caches its value and skips the native call when unchanged. Each native call is posted to the
 * activity's UI thread with runOnUiThread rather than run on the calling thread.
 */
using UnityEngine;

public class UtilAndroidStatusBar
{
	const int VIEW_SYSTEM_UI_FLAG_HIDE_NAVIGATION = 2;
	const int VIEW_SYSTEM_UI_FLAG_FULLSCREEN = 4;
	const int VIEW_SYSTEM_UI_FLAG_IMMERSIVE_STICKY = 4096;
	private static int systemUiVisibilityValue;
	private static int flagsValue;
	private static bool bInit;
	
	private static int WINDOW_FLAG_FULLSCREEN = 1024;
	private static int WINDOW_FLAG_LAYOUT_IN_SCREEN = 256;

	public static void forceHiddenUI() {
		if( bInit ) {
			return;
		}

		// Set before any work, so later calls return at once, even if a native call fails.
		bInit = true;

		if( Screen.fullScreen ) {
			Screen.fullScreen = false;
		}

		// Combined value 1280; mask -1 in setFlagsInThread replaces every window flag with exactly
		// these.
		setFlags( WINDOW_FLAG_FULLSCREEN | WINDOW_FLAG_LAYOUT_IN_SCREEN );

		// Combined value 4102: hide navigation, fullscreen, immersive sticky.
		setSystemUiVisibility( VIEW_SYSTEM_UI_FLAG_HIDE_NAVIGATION | VIEW_SYSTEM_UI_FLAG_FULLSCREEN | VIEW_SYSTEM_UI_FLAG_IMMERSIVE_STICKY );
	}
	private static void setSystemUiVisibility( int value ) {
		if( systemUiVisibilityValue != value ) {
			systemUiVisibilityValue = value;
			setSystemUiVisibilityInThread();
		}
	}
	private static void setSystemUiVisibilityInThread() {
		using( AndroidJavaClass up = new AndroidJavaClass( "com.unity3d.player.UnityPlayer" ) ) {
			using ( AndroidJavaObject javaObject = up.GetStatic<AndroidJavaObject>("currentActivity")) {
				// Copied into a local so the runnable uses the value at posting time, not a later
				// change to the static field.
				int value = systemUiVisibilityValue;
				javaObject.Call( "runOnUiThread", new AndroidJavaRunnable( () => {
					// The outer activity reference is disposed when the using block ends, before
					// the runnable may run, so the activity is fetched again on the UI thread.
					using( AndroidJavaClass upUi = new AndroidJavaClass( "com.unity3d.player.UnityPlayer" ) ) {
						using( AndroidJavaObject activity = upUi.GetStatic<AndroidJavaObject>( "currentActivity" ) ) {
							using( AndroidJavaObject window = activity.Call<AndroidJavaObject>( "getWindow" ) ) {
								using( AndroidJavaObject decorView = window.Call<AndroidJavaObject>( "getDecorView" ) ) {
									decorView.Call( "setSystemUiVisibility", value );
								}
							}
						}
					}
				} ) );
			}
		}
	}

	private static void setFlags( int value ) {
		if ( flagsValue != value ) {
			flagsValue = value;
			setFlagsInThread();
		}
	}
	private static void setFlagsInThread() {
		using( AndroidJavaClass up = new AndroidJavaClass( "com.unity3d.player.UnityPlayer" ) ) {
			using ( AndroidJavaObject javaObject = up.GetStatic<AndroidJavaObject>("currentActivity")) {
				int value = flagsValue;
				javaObject.Call( "runOnUiThread", new AndroidJavaRunnable( () => {
					using( AndroidJavaClass upUi = new AndroidJavaClass( "com.unity3d.player.UnityPlayer" ) ) {
						using( AndroidJavaObject activity = upUi.GetStatic<AndroidJavaObject>( "currentActivity" ) ) {
							using( AndroidJavaObject window = activity.Call<AndroidJavaObject>( "getWindow" ) ) {
								window.Call( "setFlags", value, -1 );
							}
						}
					}
				} ) );
			}
		}
	}
}
