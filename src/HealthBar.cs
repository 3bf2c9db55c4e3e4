/*
 * Shows health on a slider: SetMaxHealth sets the top of the range and fills it, and SetHealth
 * moves the value within it.
 */
using UnityEngine;
using UnityEngine.UI;

public class HealthBar : MonoBehaviour
{
    public Slider slider;

    public void SetMaxHealth(int maxHealth)
    {
        slider.maxValue = maxHealth;
        slider.value = maxHealth;
    }

    public void SetHealth(int health)
    {
        slider.value = health;    
    }
}
