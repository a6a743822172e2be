using UnityEngine;

public class PrzedmiotDoPodniesienia : MonoBehaviour
{
    public int id;

    // Start is called before the first frame update
    void Start()
    {

    }
}
