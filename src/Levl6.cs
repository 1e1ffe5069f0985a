using UnityEngine;

public class Levl6 : levl2
{
}
