/*
 * Static helpers that store strings, floats and ints in PlayerPrefs as Crypto-encrypted strings,
 * then decrypt and parse them on read. Every type is written with PlayerPrefs.SetString, so a key
 * must be read with the getter matching the type it was saved as. The getters that take a default
 * encrypt it first, so a missing key decrypts back to that default.
 */
using UnityEngine;

public class PlayerPrefEncryption : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

	// ---------- STRING ----------
    public static void SetString(string key, string _value) {
		string plainText = Crypto.Encrypt(_value);
		PlayerPrefs.SetString(key, plainText);
	}
    public static string GetString(string key) {
		string plainText = PlayerPrefs.GetString (key);
		string value = Crypto.Decrypt (plainText);
		return value;
	}
    public static string GetString(string key, string default_value) {
		string stringDefault = default_value.ToString ();

		string encryptDefault = Crypto.Encrypt (stringDefault);
		// Chưa có Key trả về default_value 
		string plaintText = PlayerPrefs.GetString (key, encryptDefault);
		return Crypto.Decrypt(plaintText);
	}

	// ---------- FLOAT ----------
    public static void SetFloat(string key, float _value) {
		string plainText = Crypto.Encrypt (_value.ToString ());
		PlayerPrefs.SetString (key, plainText);
	}
    public static float GetFloat(string key) {
		string plainText = PlayerPrefs.GetString (key);
		// float.Parse and the ToString in SetFloat both use the current culture, so saved text
		// parses only under a matching decimal separator.
		float value = float.Parse (Crypto.Decrypt (plainText));
		return value;
	}
	public static float GetFloat(string key, float default_value) {
		string stringDefault = default_value.ToString ();
		
		string encryptDefault = Crypto.Encrypt (stringDefault);
		// Chưa có Key trả về default_value 
		string plaintText = PlayerPrefs.GetString (key, encryptDefault);
		return float.Parse(Crypto.Decrypt(plaintText));
	}

	// ---------- INT ----------
    public static void SetInt(string key, int _value) {
		string plainText = Crypto.Encrypt(_value.ToString());
		PlayerPrefs.SetString(key, plainText);
	}

    public static int GetInt(string key) {
		string plainText = PlayerPrefs.GetString (key);
		// int.Parse throws if the decrypted text is not an integer, for example a value saved with
		// SetFloat as "1.5".
		int value = int.Parse (Crypto.Decrypt (plainText));
		return value;
	}

    public static int GetInt(string key, int default_value) {
		string stringDefault = default_value.ToString ();
		
		string encryptDefault = Crypto.Encrypt (stringDefault);
		// Chưa có Key trả về default_value 
		string plaintText = PlayerPrefs.GetString (key, encryptDefault);
		return int.Parse(Crypto.Decrypt(plaintText));
	}
}
