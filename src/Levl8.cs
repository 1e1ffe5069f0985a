using UnityEngine;

public class Levl8 : levl2
{
}
