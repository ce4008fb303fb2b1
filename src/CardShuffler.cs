/*
 * Shuffles cards in place on every left click, swapping each slot with a randomly picked slot.
 */
using UnityEngine;

public class CardShuffler : MonoBehaviour
{
    public int[] cards;
    int i;

	// Update is called once per frame
	void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            for (i = 0; i < cards.Length; i++)
            {
                int temp = cards[i];
                // The int overload of Random.Range excludes its upper bound, so the index stays
                // within 0 to cards.Length - 1.
                int random = Random.Range(0, cards.Length);
                cards[i] = cards[random];
                cards[random] = temp;
            }
        }
	}
}
