/*
 * Animates a loading label by cycling it through one, two and three trailing dots.
 */
using UnityEngine;

public class Loading : MonoBehaviour {

    [SerializeField]
    private UILabel loading;
	// Use this for initialization
	void Start () {
	}

    int kload = 0;
    int delta = 0;

	// Update is called once per frame
	void Update () {

        delta = delta + 1;
        // delta rises twice per frame. Frame 1: 1 fails the test and becomes 2. Frame 2: 3 passes
        // and resets to 0, so the text changes every second frame.
        if (delta++ > 2)
        {
            delta = 0;
            DisplayText();
        }
	}
    void DisplayText()
    {
        if (kload == 0)
        {
            loading.text = "Loading.";
            kload = 1;
        }
        else if (kload == 1)
        {
            loading.text = "Loading..";
            kload = 2;
        }
        else if (kload == 2)
        {
            loading.text = "Loading...";
            kload = 0;
        }
    }
}
