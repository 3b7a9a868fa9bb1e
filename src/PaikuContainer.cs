/*
 * MyCommonObject keeping a reference back to its PaiKuQu; no logic.
 */
using UnityEngine;

public  class PaikuContainer:MyCommonObject {
    public PaiKuQu paikuQu;

}
