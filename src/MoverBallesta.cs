using UnityEngine;
using UnityEngine.UI;

public class MoverBallesta : MonoBehaviour
{
    /// <summary>
    /// este script va en cada arma, si nos quedan flechas restamos una
    /// y activamos la flecha del arma
    /// </summary>

    public GameObject flecha;
    public Text flechas;

    public void dispara()
    {
        if (int.TryParse(flechas.text, out int x))
        {
            if (x > 0)
            {
                flechas.text = (x - 1).ToString();
                flecha.SetActive(true);
            }
        }
    }
}
