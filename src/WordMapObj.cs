/*
 * Component holding an integer id and a lock flag that defaults to false.
 */
using UnityEngine;


    public class WordMapObj :MonoBehaviour
    {
        public int id;
        public bool mlock=false;
    }
