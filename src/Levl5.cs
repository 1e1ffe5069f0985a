using UnityEngine;

public class Levl5 : levl2
{
}
