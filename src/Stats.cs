/*
 * Reads lifetime bests and running totals from PlayerPrefs once when the scene starts and shows
 * them in UI text fields. Start caches each value in a private field, and Update rewrites every
 * label each frame from those fields, so values saved after Start appear only when the scene loads
 * again. Every key is one that TimeSpend writes at game over, which is how play statistics reach
 * this screen.
 */
using UnityEngine;
using UnityEngine.UI;
public class Stats : MonoBehaviour
{

    /// <summary>
    /// Every label must be assigned, because Update writes to all thirteen of them each frame.
    /// </summary>
    public Text BestScore_Text;
    public Text BestDistanceCover_Text;
    public Text MostLampCollected_Text;
    public Text MostEnemyHit_Text;
    public Text HighestDoubleGunTime_Text;
    public Text HightTrippleGunTime_Text;
    public Text TimeSpentInGame_Text;
    public Text GamePlayed_Text;
    public Text Distance_Text;
    public Text EnemyHits_Text;
    public Text LampCollected_Text;
    public Text DoubleGunTime_Text;
    public Text TrippleGunTime_Text;
    private float BestScore;
    private float BestDistanceCover;
    private int MostLampCollected;
    private int MostEnemyHit;
    private float HighestDoubleGunTime;
    private float HightTrippleGunTime;
    private float TimeSpentInGame;
    private int GamePlayed;
    private float Distance;
    private int EnemyHits;
    private int LampCollected;
    private float DoubleGunTime;
    private float TrippleGunTime;
    // Use this for initialization
    void Start()
    {
        // PlayerPrefs returns 0 for keys that were never saved, so a fresh install shows zeros
        // everywhere.
        BestScore = PlayerPrefs.GetFloat("BestScore");
        BestDistanceCover = PlayerPrefs.GetFloat("BestDistanceCover");
        MostLampCollected = PlayerPrefs.GetInt("MostLampCollected");
        MostEnemyHit = PlayerPrefs.GetInt("MostEnemyHit");
        HighestDoubleGunTime = PlayerPrefs.GetFloat("HighestDoubleGunTime");
        HightTrippleGunTime = PlayerPrefs.GetFloat("HightTrippleGunTime");
        TimeSpentInGame = PlayerPrefs.GetFloat("TimeSpentInGame");
        GamePlayed = PlayerPrefs.GetInt("GamePlayed");
        Distance = PlayerPrefs.GetFloat("Distance");
        EnemyHits = PlayerPrefs.GetInt("EnemyHits");
        LampCollected = PlayerPrefs.GetInt("LampCollected");
        DoubleGunTime = PlayerPrefs.GetFloat("DoubleGunTime");
        TrippleGunTime = PlayerPrefs.GetFloat("TrippleGunTime");
    }

    // Update is called once per frame
    void Update()
    {
        // Float stats are cast to int, which drops the fraction: 12.9 seconds shows as 12.
        BestScore_Text.text = ((int)BestScore).ToString();
        BestDistanceCover_Text.text = ((int)BestDistanceCover).ToString();
        MostLampCollected_Text.text = MostLampCollected.ToString();
        MostEnemyHit_Text.text = MostEnemyHit.ToString();

        HighestDoubleGunTime_Text.text = ((int)HighestDoubleGunTime).ToString();
        HightTrippleGunTime_Text.text = ((int)HightTrippleGunTime).ToString();
        TimeSpentInGame_Text.text = ((int)TimeSpentInGame).ToString();
        GamePlayed_Text.text = GamePlayed.ToString();
        Distance_Text.text = ((int)Distance).ToString();
        EnemyHits_Text.text = EnemyHits.ToString();
        LampCollected_Text.text = LampCollected.ToString();
        DoubleGunTime_Text.text = ((int)DoubleGunTime).ToString();
        TrippleGunTime_Text.text = ((int)TrippleGunTime).ToString();

    }


}
