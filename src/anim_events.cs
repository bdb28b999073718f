/*
 * Each handler clears one Animator bool so its transition won't replay. The to-handlers also call
 * MenuLevels to change screens, and the Off handlers clear that screen's flag on MenuLevels.
 */
using UnityEngine;


public class anim_events : MonoBehaviour
{
    public float coinLerp = 0;
    public Animator anim;


    /// <summary>
    /// Never assigned here, so it must be set in the Inspector before any screen handler runs.
    /// </summary>
    public MenuLevels scr;

    // Use this for initialization
    void Start()
    {
        // Replaces any Inspector-assigned Animator with the one on this object.
        anim = GetComponent<Animator>();
    }

    void FixedUpdate()
    {

    }
    void FinishOff()
    {

        anim.SetBool("finishBack", false);
    }
    void FlipOff()
    {

        anim.SetBool("flip", false);
    }
    void toMotoShop()
    {

        scr.ToMenu();
        anim.SetBool("toMotoShop", false);
    }
    void toMotoShopOff()
    {
        scr.animMotoShopBool = false;
        anim.SetBool("toMotoShop", false);
    }


    void toSeason()
    {

        scr.ToUpdateSeasonLvl();
        anim.SetBool("toSeason", false);
    }
    void toSeasonOff()
    {
        scr.animSeasonBool = false;
        anim.SetBool("toSeason", false);
    }

    void toSetting()
    {

        scr.ToUpdateSetting1();
        anim.SetBool("toSetting", false);
    }
    void toSettingOff()
    {
        scr.animSettBool = false;
        anim.SetBool("toSetting", false);
    }

    void toShop()
    {
        scr.ToShop();
        anim.SetBool("toShop", false);
    }
    void toShopOff()
    {
        scr.animShopBool = false;
        anim.SetBool("toShop", false);
    }
}
