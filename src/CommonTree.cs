/*
 * Holds a single name field, "default" until assigned.
 */
using System.Security.Cryptography;

public class CommonTree
{
    public string name = "default";
}
