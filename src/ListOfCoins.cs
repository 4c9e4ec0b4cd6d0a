/*
 * Holds an inspector-editable list of GameObjects; Start does nothing.
 */
using System.Collections.Generic;
using UnityEngine;
public class ListOfCoins : MonoBehaviour
{
  public List<GameObject> array = new List<GameObject>();

  private void Start()
  {
  }
}
