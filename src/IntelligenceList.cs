/*
 * Holds four public missile lists (name, damage, listMissileKPA values and count) and a DateTime
 * field, with no behaviour of its own.
 */
using System;

using System.Collections.Generic;
using UnityEngine;

public class IntelligenceList : MonoBehaviour
{
    public DateTime dt = new DateTime(2015, 1, 1, 0, 0, 0);
    public List<string> listMissileName = new List<string>();
    public List<double> listMissileEDamage = new List<double>();
    public List<double> listMissileKPA = new List<double>();
    public List<int> listMissileCount = new List<int>();
}
