/*
 * Holds one static integer list, shared by all code, for the whole session.
 */
using UnityEngine;
using System.Collections.Generic;

public static class StaticInformation
{
    public static List<int> listNationContinentalCode = new List<int>();
}
