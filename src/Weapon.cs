using UnityEngine;
using UnityEngine.UI;

public class Weapon : MonoBehaviour
{
    /// <summary>
    /// este scipt solo controlara la seleccion y salvado del arma que escojamos
    /// </summary>

    [Header ("Contador Points")]
    public Text points;
    [Header("Armas")]
    public GameObject Primerballesta;
    public GameObject hunterBallesta;
    public GameObject sniperBallesta;
    public bool cross;
    public bool mover;
    public bool sniper;

    private string arma;

    [Header("Hunter Compra")]
    public bool CompradaMover;
    public GameObject candadoMover;
    public Button BtnMover;
    public GameObject BtnTapaMover;

    [Header("Sniper Compra")]
   
    public bool CompradaSniper;
    public GameObject candadoSniper;
    public Button BtnSniper;
    public GameObject BtnTapasniper;


    // comprobamos si el arma esta don nos encontramos guardado
    // si no este programado la activamos y salvamoa en disco
    void Awake()
    {

        if (PlayerPrefs.HasKey("weapon"))
        {
            arma = PlayerPrefs.GetString("weapon");
        }
        else
        {
            PlayerPrefs.SetString("weapon", "ballesta");
            arma = "ballesta";
        }

        // A stored 1 marks the hunter as bought and enables its button. GetInt gives 0 for a
        // missing key, so the hunter stays as the scene left it.
        if (PlayerPrefs.GetInt ("CompradaMover") == 1)
        {
            CompradaMover = true;
            BtnMover.interactable = true;
            BtnTapaMover.SetActive(false);
        }

        if (PlayerPrefs.GetInt("CompradaSniper") == 1)
        {
            CompradaSniper = true;
            BtnSniper.interactable = true;
            BtnTapasniper.SetActive(false);
        }


        // Any unknown stored name falls back to the first crossbow. The hunter and sniper cases
        // hide the first crossbow so that only the saved weapon shows.
        switch (arma)
        {
            case "ballesta":
                Primerballesta.SetActive(true);
                break;
            case "hunter":
                Primerballesta.SetActive(false);
                hunterBallesta.SetActive(true);
                break;
            case "sniper":
                Primerballesta.SetActive(false);
                sniperBallesta.SetActive(true);
                break;

            default:
                Primerballesta.SetActive(true);
                break;
        }


        //candado si esta comprado no lo enseñamos , si no lo enseñamos
        if (CompradaMover)
        {
            candadoMover.SetActive(false);
        } else
        {
            candadoMover.SetActive(true);
        }

        if (CompradaSniper)
        {
            candadoSniper.SetActive(false);
        }
        else
        {
            candadoSniper.SetActive(true);
        }
    }


    private void Update()
    {
        // Every frame, buttons are enabled once points reach the price (1000 for hunter, 2500 for
        // sniper). Nothing here disables them again.
        if (float.TryParse(points.text, out float x))
        {
                       
            if (x >= 1000)
            {
                BtnMover.interactable = true;
                if (x >= 2500)
                {
                    BtnSniper.interactable = true;
                }
            } 


        }
    }


    //cuando pulsamos el boton seleccionamos el arma para salvarla y ponemos las otras a false
    public void SeleccionaCross()
    {
        cross = true;
        mover = false;
        sniper = false;

        // Only the name goes to disk; the three bools live only in memory.
        PlayerPrefs.SetString("weapon", "ballesta");
    }

    /// <summary>
    /// seleccionamos el arma hunter si tenemos suficientes kytes
    /// si no tenemos no se activa, hacemos transaccion
    /// </summary>
    public void SeleccionaMover()
    {
        if (float.TryParse(points.text, out float x))
        {
            if (x >= 1000)
            {
                // Each press charges 1000, e.g. 1500 leaves 500.
                points.text = (x - 1000).ToString();
                mover = true;
                cross = false;
                sniper = false;

                PlayerPrefs.SetString("weapon", "hunter");
                PlayerPrefs.SetInt("CompradaMover", 1);
                // Points are saved at once so the spend is kept even if saveQTYs never runs.
                PlayerPrefs.SetFloat("puntos", float.Parse(points.text));
            }
            
        }
    }

    /// <summary>
    /// seleccionamos la sniper si tenemos suficientes puntos 
    /// y si no activamos el boton 
    /// </summary>
    public void SeleccionaSniper()
    {
        if (float.TryParse(points.text, out float x))
        {
            if (x >= 2500)
            {
                // Each press charges 2500, e.g. 3000 leaves 500, then the choice, the purchase
                // flag and the points are saved.
                points.text = (x - 2500).ToString();
                sniper = true;
                cross = false;
                mover = false;

                PlayerPrefs.SetString("weapon", "sniper");
                PlayerPrefs.SetInt("CompradaSniper", 1);
                PlayerPrefs.SetFloat("puntos", float.Parse(points.text));
            }

        }
    }
}
