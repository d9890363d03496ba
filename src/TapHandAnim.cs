/*
 * Cycles the hand sprite through four frames, each held for three rendered frames, so sprite needs
 * at least four entries.
 */
using UnityEngine;

public class TapHandAnim : MonoBehaviour {
    public Sprite[] sprite;
    int spriteCount = 0;
    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // For example, count 7 gives 7 % 12 = 7 and 7 / 3 = 2.
        int spriteIndex = spriteCount % 12 / 3;
        this.gameObject.GetComponent<SpriteRenderer>().sprite = sprite[spriteIndex];

        spriteCount++;
    }
}
