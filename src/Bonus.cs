using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The garage's bonus draw: after a short wait it pays one of the prizes, in coins, at random.
/// </summary>
public class Bonus : MonoBehaviour
{
    public int[] prizes = { 100, 200, 500, 1000, 2000 };
    public Text txtBonus;

    /// <summary>
    /// True when no draw is running.
    /// </summary>
    public bool IsOK { get; private set; } = true;

    public void StartBonusGame()
    {
        StartCoroutine(BonusGame());
    }

    IEnumerator BonusGame()
    {
        IsOK = false;
        txtBonus.text = "...";
        yield return new WaitForSeconds(2);
        int prize = prizes[UnityEngine.Random.Range(0, prizes.Length)];
        PlayerManager.Instance.AddCoins(prize);
        txtBonus.text = "+" + prize;
        ViewPresenterMono<CarsViewPresenter, CarsView>.Instance.UpdateCoin();
        IsOK = true;
    }
}
