/*
 * Accumulates per-run and lifetime play statistics during a game and writes them to PlayerPrefs
 * once the run ends. Start loads the stored totals and counts this run as one more game. Each
 * frame that is neither paused nor over adds elapsed time, distance, and time spent with weapon 1
 * or 2. While GameOver.gameOver is true, Update saves the totals every frame and replaces a best
 * gun time, score, distance, lamp count or enemy count only when this run matched or beat it. The
 * lifetime lamp and enemy totals add this run's counts from Hit to the stored ones.
 */
using UnityEngine;
using UnityEngine.UI;

public class TimeSpend : MonoBehaviour
{

    private float hightDoubleGunTime, currentDoubleGunTime;
    private float hightTrippleGunTime, currentTrippleGunTime;
    private float timeSpentInGame;
    private int GamePlayed;
    private float Distance;
    private float DoubleGunTime;
    private float TrippleGunTime;
    private float BestScore, BestDistanceCover;
    private int MostLampCollected, MostEnemyHit;
    private int EnemyHits, LampCollected;

    // Use this for initialization
    void Start()
    {
        hightDoubleGunTime = PlayerPrefs.GetFloat("HighestDoubleGunTime");
        hightTrippleGunTime = PlayerPrefs.GetFloat("HightTrippleGunTime");
        timeSpentInGame = PlayerPrefs.GetFloat("TimeSpentInGame");
        GamePlayed = PlayerPrefs.GetInt("GamePlayed");

        Distance = PlayerPrefs.GetFloat("Distance");
        DoubleGunTime = PlayerPrefs.GetFloat("DoubleGunTime");
        TrippleGunTime = PlayerPrefs.GetFloat("TrippleGunTime");
        BestScore = PlayerPrefs.GetFloat("BestScore");
        BestDistanceCover = PlayerPrefs.GetFloat("BestDistanceCover");
        MostLampCollected = PlayerPrefs.GetInt("MostLampCollected");
        MostEnemyHit = PlayerPrefs.GetInt("MostEnemyHit");
        EnemyHits = PlayerPrefs.GetInt("EnemyHits");
        LampCollected = PlayerPrefs.GetInt("LampCollected");

        // The new count stays in memory until game over, so a run that never reaches game over is
        // not counted; for example, a stored 4 becomes 5 and is saved when the run ends.
        GamePlayed = GamePlayed + 1;
    }

    // Update is called once per frame
    void Update()
    {
        if (!GameOver.gameOver && !PauseMenu.pause)
        {
            CalculateDoubleGunTime();
            CalculateTripleGunTime();

            timeSpentInGame = timeSpentInGame + Time.deltaTime;
            Distance = Distance + GameScore.distancePerFrame;
        }
        else if (GameOver.gameOver)
        {
            if (currentDoubleGunTime >= hightDoubleGunTime)
            {
                PlayerPrefs.SetFloat("HighestDoubleGunTime", currentDoubleGunTime);
            }

            if (currentTrippleGunTime >= hightTrippleGunTime)
            {
                PlayerPrefs.SetFloat("HightTrippleGunTime", currentTrippleGunTime);
            }

            PlayerPrefs.SetFloat("TimeSpentInGame", timeSpentInGame);
            PlayerPrefs.SetInt("GamePlayed", GamePlayed);
            PlayerPrefs.SetFloat("Distance", Distance);
            PlayerPrefs.SetFloat("DoubleGunTime", DoubleGunTime);
            PlayerPrefs.SetFloat("TrippleGunTime", TrippleGunTime);

            if (GameScore.score >= BestScore)
            {
                PlayerPrefs.SetFloat("BestScore", GameScore.score);
            }

            if (GameScore.Distance >= BestDistanceCover)
            {
                PlayerPrefs.SetFloat("BestDistanceCover", GameScore.Distance);
            }

            if (Hit.lampCount >= MostLampCollected)
            {
                PlayerPrefs.SetInt("MostLampCollected", Hit.lampCount);
            }

            if (Hit.enemyCount >= MostEnemyHit)
            {
                PlayerPrefs.SetInt("MostEnemyHit", Hit.enemyCount);
            }

            PlayerPrefs.SetInt("EnemyHits", EnemyHits + Hit.enemyCount);
            PlayerPrefs.SetInt("LampCollected", LampCollected + Hit.lampCount);
        }
    }

    void CalculateDoubleGunTime()
    {
        // A Hit.WeaponIndex of 1 counts as double-gun time and 2 as triple-gun time; other values
        // add nothing.
        if ((int)Hit.WeaponIndex == 1)
        {
            currentDoubleGunTime = currentDoubleGunTime + Time.deltaTime;
            DoubleGunTime = DoubleGunTime + Time.deltaTime;
        }
    }

    void CalculateTripleGunTime()
    {
        if ((int)Hit.WeaponIndex == 2)
        {
            currentTrippleGunTime = currentTrippleGunTime + Time.deltaTime;
            TrippleGunTime = TrippleGunTime + Time.deltaTime;
        }
    }
}
