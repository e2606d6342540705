/*
 * Each frame redraws the three star icons from PlayerHP, fills the currency bar from
 * CurrencyCantidad, sets the "BarraLlena" animator flag on ParentCurrency, and reloads scene 0
 * once PlayerHP is zero or below. Other scripts such as NewPlayer and Currency write PlayerHP and
 * CurrencyCantidad on this component directly, so this script only reads them and redraws.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class CanvasGlobalController : MonoBehaviour
{
    /// <summary>
    /// Needs at least three entries, each carrying an Image, and StarSprites needs at least three
    /// sprites. Each star stands for two HP: StarSprites[0] for none, [1] for one and [2] for two.
    /// </summary>
    public GameObject[] hpObjects;
    public Sprite[] StarSprites;
    public int PlayerHP;
    public int CurrencyCantidad;

    public Image BarraCurrency;
    public GameObject ParentCurrency;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Values outside 0 to 6 match no case, so the stars keep whatever sprites were last set.
        // For example, HP 5 gives the first two stars StarSprites[2] and the third StarSprites[1].
        switch (PlayerHP)
        {
            case 0:
                for (int i = 0; i < 3; i++)
                {
                    hpObjects[i].GetComponent<Image>().sprite = StarSprites[0];
                }
                break;
            case 1:
                for (int i = 1; i < 3; i++)
                {
                    hpObjects[i].GetComponent<Image>().sprite = StarSprites[0];
                }
                hpObjects[0].GetComponent<Image>().sprite = StarSprites[1];
                break;
            case 2:
                for (int i = 1; i < 3; i++)
                {
                    hpObjects[i].GetComponent<Image>().sprite = StarSprites[0];
                }
                hpObjects[0].GetComponent<Image>().sprite = StarSprites[2];
                break;
            case 3:

                hpObjects[0].GetComponent<Image>().sprite = StarSprites[2];
                hpObjects[1].GetComponent<Image>().sprite = StarSprites[1];
                hpObjects[2].GetComponent<Image>().sprite = StarSprites[0];
                break;
            case 4:

                hpObjects[0].GetComponent<Image>().sprite = StarSprites[2];
                hpObjects[1].GetComponent<Image>().sprite = StarSprites[2];
                hpObjects[2].GetComponent<Image>().sprite = StarSprites[0];
                break;
            case 5:

                hpObjects[0].GetComponent<Image>().sprite = StarSprites[2];
                hpObjects[1].GetComponent<Image>().sprite = StarSprites[2];
                hpObjects[2].GetComponent<Image>().sprite = StarSprites[1];
                break;
            case 6:

                hpObjects[0].GetComponent<Image>().sprite = StarSprites[2];
                hpObjects[1].GetComponent<Image>().sprite = StarSprites[2];
                hpObjects[2].GetComponent<Image>().sprite = StarSprites[2];
                break;
        }

        // Each unit adds 0.2, so five units fill the bar; for example, 3 units gives 0.6.
        BarraCurrency.GetComponent<Image>().fillAmount = CurrencyCantidad * 0.2f;
        // The same threshold of 5 is what NewPlayer requires before a super shot, and that shot
        // resets the count to 0.
        if (CurrencyCantidad >= 5)
        {
            ParentCurrency.GetComponent<Animator>().SetBool("BarraLlena", true);
        }
        else
        {
            ParentCurrency.GetComponent<Animator>().SetBool("BarraLlena", false);
        }


        // This check runs after the stars are redrawn, so on the frame HP reaches 0 all stars are
        // set to StarSprites[0] before the reload is requested.
        if (PlayerHP <= 0)
        {
            Application.LoadLevel(0);
        }
    }
}
