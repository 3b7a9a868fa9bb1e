/*
 * Holds a list of Baowu that ShijianPanel reads as a template source or fills with clones.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class XuanzePanel : MonoBehaviour
{
    public List<Baowu> list = new List<Baowu>();
}
