/*
 * When enabled, shows altitude divided by ten plus cash; e.g. 1234 and 50 give "123 + 50 = 173$".
 */
using UnityEngine;

public class TotalScore : MonoBehaviour {

    void OnEnable()
    {
        int score = GameManager.Instance.MaxAltitude/10;
        int cash = GameManager.Instance.TempCash;

        guiText.text = score + " + " + cash + " = " + (score + cash) + "$";
    }
}
