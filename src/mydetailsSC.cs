/*
 * Turns on groups of scene objects at start by detail level: 1 enables all three arrays, 2 the
 * medium and low ones, 3 only the low ones, and any other value none.
 */
using UnityEngine;

public class mydetailsSC : MonoBehaviour
{

    private int details;
    public int det = 1;
    public GameObject[] highDet;
    public GameObject[] medDet;
    public GameObject[] lowhDet;

    // Use this for initialization
    void Awake()
    {

        // Stores 4 under world and reads it back, so details is 4 and Start matches no case.
        PlayerPrefs.SetInt("world",4);
        details = PlayerPrefs.GetInt("world");
    }

    void Start()
        {
            // The levels nest: each case enables its own array and every lower one, and every
            // element must be non-null.
            switch(details)
            {
                case 1:
                for (int i=0; i < highDet.Length; i++)
                {
                    highDet[i].SetActive(true);
                }

                for (int i=0; i < medDet.Length; i++)
                {
                    medDet[i].SetActive(true);
                }

                for (int i=0; i < lowhDet.Length; i++)
                {
                    lowhDet[i].SetActive(true);
                }
                break;

                case 2:

                for (int i=0; i < medDet.Length; i++)
                {
                    medDet[i].SetActive(true);
                }

                for (int i=0; i < lowhDet.Length; i++)
                {
                    lowhDet[i].SetActive(true);
                }
                break;

                case 3:
                 for (int i=0; i < lowhDet.Length; i++)
                {
                    lowhDet[i].SetActive(true);
                }
                break;

            }

    }

    void Update()
    {
    }
   
 }
