using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class QTYsLoader : MonoBehaviour
{
    /// <summary>
    /// este scipt vamos a cargar las flechas y el dinero guardada.
    /// para despúes cuando salvemos lo que nos venga que salvarlo
    /// </summary>

    public Text puntos;
    public Text flechas;

    // Start is called before the first frame update
    void Start()
    {
        /// vamos a comprobar que los puntos existan en el lanzamiento de
        /// la aplicacion los cargamos si no los programamos a 0
        if (PlayerPrefs.HasKey ("puntos")){
            // Points are kept as a float, so the label may show decimals that saveQTYs later reads
            // back.
            puntos.text = PlayerPrefs.GetFloat("puntos").ToString();
        } else {
            puntos.text = "0";
        }

        if (PlayerPrefs.HasKey ("flechas")){
            flechas.text = PlayerPrefs.GetInt ("flechas").ToString ();
        } else {
            // On first launch 10 arrows are written to disk at once, while points get no key until
            // saveQTYs runs.
            PlayerPrefs.SetInt ("flechas", 10);
            flechas.text = "10";
        }
    }

    public void saveQTYs(){
        
        // Both labels must hold plain numbers, since Parse throws on any other text.
        PlayerPrefs.SetFloat ("puntos", float.Parse (puntos.text));
       PlayerPrefs.SetInt("flechas", int.Parse (flechas.text));

    }
}
