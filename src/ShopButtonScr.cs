/*
 * Shows and hides the shop canvas from shopTog and swaps it with the upgrade board. ShopPressed
 * follows the toggle's isOn. When on, it plays "shopanim", shows shopMenu, hides controlUI,
 * changeViewUI and buildmode, and sets charflood.shopeopen. When off, it reverses these, plays
 * "shopanimOut" and rescans the A* graphs. UPGRPressed and UPGROKPressed swap the shop for
 * upgrnoardG and lock and unlock shopTog. Update closes the shop on every frame in which
 * charflood.LOSE is true.
 */
using UnityEngine;
using System.Xml.Serialization;
using Pathfinding.Serialization.JsonFx;
using Pathfinding;
using UnityEngine.UI;

public class ShopButtonScr : MonoBehaviour {
    public Canvas shopMenu;
    public Canvas controlUI;
    public Canvas changeViewUI;

    public UnityEngine.UI.Toggle shopTog; 
    public GameObject shop;

    public GameObject buildmode;

    public Button buyButton;

    public Transform upgred;
    public Transform upgrOK;

    public Transform CONC;
    

    public GameObject upgrnoardG;

    public Transform togle;
    // Use this for initialization
    void Start () {
        shopMenu = shopMenu.GetComponent<Canvas>();
        shopTog = shopTog.GetComponent<UnityEngine.UI.Toggle>();
        // The shop starts hidden, so it first appears when ShopPressed runs with the toggle on.
        shopMenu.enabled = false;
       
    }

   public void ShopPressed()
    {
        charflood cf = CONC.GetComponent<charflood>();

        if(shopTog.isOn)
        {
            Animator anim = shop.GetComponent<Animator>();
            cf.shopeopen = true;
            anim.Play("shopanim");
            controlUI.enabled = false;
            changeViewUI.enabled = false;
             shopMenu.enabled = true;
            buildmode.SetActive(false);
        }
        else
        {
            Animator anim = shop.GetComponent<Animator>();
            cf.shopeopen = false;
            anim.Play("shopanimOut");
            // AstarPath.active.Scan recomputes all pathfinding graphs at once, and it does so each
            // time the shop closes.
            AstarPath.active.Scan();

            // While the animator is enabled, shopMenu stays enabled so the closing animation stays
            // visible. Only a disabled animator hides the canvas directly here.
            if(anim.enabled==true)
            {

            }
            else
            {
                shopMenu.enabled = false;
            }
            
            controlUI.enabled = true;
            buildmode.SetActive(true);
            changeViewUI.enabled = true;
        }
    }

   public void BuyPressed()
    {
    }


    public void UPGRPressed()
    {
        Animator anim = shop.GetComponent<Animator>();
        anim.Play("shopanimhide");


        if (anim.enabled==true)
        {

        }
        else
        {
            shopMenu.enabled = false;
        }

        upgrnoardG.SetActive(true);

        ban_shop_batt_scr bs = togle.GetComponent<ban_shop_batt_scr>();
        bs.upgropened = true;

        // The toggle stays locked until UPGROKPressed. That method reopens the shop without
        // changing shopTog.isOn or shopeopen.
        shopTog.interactable = false;
    }

    public void UPGROKPressed()
    {
        Animator anim = shop.GetComponent<Animator>();
        anim.Play("shopanim");



        controlUI.enabled = false;
        changeViewUI.enabled = false;
        shopMenu.enabled = true;
        upgrnoardG.SetActive(false);

        shopTog.interactable = true;
    }

    // Update is called once per frame
    void Update () {

        charflood cf = CONC.GetComponent<charflood>();

        // This branch resets neither shopTog.isOn nor shopeopen.
        if (cf.LOSE == true)
        {

            controlUI.enabled = true;

            Animator anim = shop.GetComponent<Animator>();


         
            anim.Play("shopanimOut");
            shopMenu.enabled = false;
            controlUI.enabled = true;

         
            buildmode.SetActive(true);

           
            changeViewUI.enabled = true;

           
        }
    }
}
