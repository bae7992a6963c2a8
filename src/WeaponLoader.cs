/*
 * Reads the saved weapon choice on Awake, shows the matching weapon object and sends the fire
 * button to that object's MoverBallesta. Once ActivarTiempo is called, Update counts down; at zero
 * the NotPass object appears and the fire button hides.
 */
using UnityEngine;
using UnityEngine.UI;


public class WeaponLoader : MonoBehaviour
{
    /// <summary>
    /// este script lo añadiremos al prefab de las armas para recoger si actibamos o no la flecha y disparamos o nos
    /// vamos al menu
    /// </summary>


    [Header ("Armas")]
    public GameObject Balellesta;
    public GameObject Hunter;
    public GameObject Sniper;
    public GameObject BotonDisparo;
    public GameObject NotPass;

    public Text contador;
    public string Weapon;

    public float timeLeft;
    public bool ActivaTimer;

    
    private void Update()
    {
        if (ActivaTimer)
        {
            // The countdown keeps falling below zero, so the end state is reapplied on every later
            // frame.
            timeLeft -= Time.deltaTime;
            if (timeLeft <= 0.0f)
            {
               
                NotPass.SetActive(true);
                BotonDisparo.SetActive(false);
                
            }
            else
            {
                // F0 rounds rather than truncates, so 9.6 seconds shows as 10.
                contador.text = timeLeft.ToString("F0");
            }
        }
    }

    public void ActivarTiempo()
    {
        ActivaTimer = true;
    }
    private void Awake()
    {
        // A missing key leaves no match in the switch, so the default crossbow is shown.
        Weapon = PlayerPrefs.GetString("weapon");

        //activamos el arma en concreto y desactivamos las demas
        switch (Weapon)
        {
            case "ballesta":
                Balellesta.SetActive(true);
            break;
            case "hunter":
                Hunter.SetActive(true);
                break;
            case "sniper":
                Sniper.SetActive(true);
                break;

            default:
                Balellesta.SetActive(true);
                break;
        }
    }

    /// <summary>
    /// Uses the same Weapon string as Awake, so the shot goes to the object that was made visible.
    /// </summary>
    public void Dispara ()
    {
        switch (Weapon)
        {
            case "ballesta":
                Balellesta.GetComponent<MoverBallesta>().dispara();
                break;
            case "hunter":
                Hunter.GetComponent<MoverBallesta>().dispara();
                break;
            case "sniper":
                Sniper.GetComponent<MoverBallesta>().dispara();
                break;

            default:
                Balellesta.GetComponent<MoverBallesta>().dispara();
                break;
        }
    }
}
