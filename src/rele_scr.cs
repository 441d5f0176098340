/*
 * Drives one option button of a settings row. type picks the setting (music, voise or maxsize),
 * and value is this button's step, from 0 to 4. click writes the step's level into the shared
 * charflood on CONC, sets revoid to 5, and lights label, labvalue and the button's own Animator.
 * While revoid is above 0, Start and every Update recolour the button from the stored level, so
 * buttons sharing CONC and type repaint together after a click. Colour bools are cleared before
 * one is set, so at most one stays true on the button's Animator.
 */
using UnityEngine;

public class rele_scr : MonoBehaviour {

    /// <summary>
    /// Selects which charflood field this button reads and writes. Any other string matches no
    /// case, so the colour flags stay cleared.
    /// </summary>
    public string type = "music";
    public Transform CONC;
    /// <summary>
    /// Step index from 0 to 4. In click it maps to levels 0, 25, 50, 75 and 100; for maxsize it
    /// maps to enemy caps 13, 25, 50, 75 and 100. Update compares it with the stored level's step.
    /// </summary>
    public int value;
    /// <summary>
    /// label and labvalue are display Animators. Only Start and click set their flags, and only
    /// click clears them first.
    /// </summary>
    public Animator label;
    public Animator labvalue;

    // Use this for initialization
    void Start () {

        // Acts only while revoid is above 0. It shows the stored level on label and labvalue and
        // gives the button that level's colour whatever its value. Update then greys out buttons
        // above the level on its first frame.
        charflood charflood_ = CONC.GetComponent<charflood>();

        if (charflood_.revoid > 0)
        {
            // All six colour bools are cleared, so the switch below leaves at most one of them
            // set.
            Animator anim = GetComponent<Animator>();

            anim.SetBool("white", false);
            anim.SetBool("blue", false);
            anim.SetBool("green", false);
            anim.SetBool("yelo", false);
            anim.SetBool("red", false);
            anim.SetBool("gray", false);


            // music and voise use the same level-to-flag table and differ only in the charflood
            // field they read.
            switch (type)
            {
                case "music":
                    // Levels other than 0, 25, 50, 75 and 100 match no case. The button is then
                    // left with every colour off, and label and labvalue are untouched.
                    switch (charflood_.musicMAX)
                    {
                        case 0:
                            label.SetBool("white", true);
                            labvalue.SetBool("none", true);
                            anim.SetBool("white", true);
                            break;
                        case 25:
                            label.SetBool("blue", true);
                            labvalue.SetBool("25p", true);
                            anim.SetBool("blue", true);
                            break;
                        case 50:
                            label.SetBool("green", true);
                            labvalue.SetBool("50p", true);
                            anim.SetBool("green", true);
                            break;
                        case 75:
                            label.SetBool("yelo", true);
                            labvalue.SetBool("75p", true);
                            anim.SetBool("yelo", true);
                            break;
                        case 100:
                            label.SetBool("red", true);
                            labvalue.SetBool("100p", true);
                            anim.SetBool("red", true);
                            break;
                    }
                    break;
                case "voise":
                    switch (charflood_.voiseMAX)
                    {
                        case 0:
                            label.SetBool("white", true);
                            labvalue.SetBool("none", true);
                            anim.SetBool("white", true);
                            break;
                        case 25:
                            label.SetBool("blue", true);
                            labvalue.SetBool("25p", true);
                            anim.SetBool("blue", true);
                            break;
                        case 50:
                            label.SetBool("green", true);
                            labvalue.SetBool("50p", true);
                            anim.SetBool("green", true);
                            break;
                        case 75:
                            label.SetBool("yelo", true);
                            labvalue.SetBool("75p", true);
                            anim.SetBool("yelo", true);
                            break;
                        case 100:
                            label.SetBool("red", true);
                            labvalue.SetBool("100p", true);
                            anim.SetBool("red", true);
                            break;
                    }
                    break;
                case "maxsize":
                    // maxsize reads maxENEMY_UNIT, whose lowest step is 13 rather than 0. labvalue
                    // flag names are used as they stand.
                    switch (charflood_.maxENEMY_UNIT)
                    {
                        case 13:
                            label.SetBool("white", true);
                            labvalue.SetBool("25m", true);
                            anim.SetBool("white", true);
                            break;
                        case 25:
                            label.SetBool("blue", true);
                            labvalue.SetBool("50m", true);
                            anim.SetBool("blue", true);
                            break;
                        case 50:
                            label.SetBool("green", true);
                            labvalue.SetBool("100m", true);
                            anim.SetBool("green", true);
                            break;
                        case 75:
                            label.SetBool("yelo", true);
                            labvalue.SetBool("150m", true);
                            anim.SetBool("yelo", true);
                            break;
                        case 100:
                            label.SetBool("red", true);
                            labvalue.SetBool("200m", true);
                            anim.SetBool("red", true);
                            break;
                    }
                    break;

            }
        }

    }
	
	// Update is called once per frame
	void Update () {
        // Each frame while revoid is above 0, the button takes the stored level's colour if its
        // own value is at or below that level's step, and gray otherwise. Example: musicMAX 50 is
        // step 2, so buttons 0, 1 and 2 show green and buttons 3 and 4 show gray.
        charflood charflood_ = CONC.GetComponent<charflood>();

        if (charflood_.revoid > 0)
        {
            Animator anim = GetComponent<Animator>();

            anim.SetBool("white", false);
            anim.SetBool("blue", false);
            anim.SetBool("green", false);
            anim.SetBool("yelo", false);
            anim.SetBool("red", false);
            anim.SetBool("gray", false);

            switch (type)
            {
                case "music":
                    // Stored level to step: 0→0, 25→1, 50→2, 75→3, 100→4. The step is the highest
                    // value that still shows a colour, and every lit button shows the same colour.
                    switch (charflood_.musicMAX)
                    {
                        case 0:
                            if (value == 0)
                            {
                                anim.SetBool("white", true);
                            }
                            else
                            {
                                anim.SetBool("gray", true);
                            }
                            break;
                        case 25:
                            if (value <= 1)
                            {
                                anim.SetBool("blue", true);
                            }
                            else
                            {
                                anim.SetBool("gray", true);
                            }
                            break;
                        case 50:
                            if (value <= 2)
                            {
                                anim.SetBool("green", true);
                            }
                            else
                            {
                                anim.SetBool("gray", true);
                            }
                            break;
                        case 75:
                            if (value <= 3)
                            {
                                anim.SetBool("yelo", true);
                            }
                            else
                            {
                                anim.SetBool("gray", true);
                            }
                            break;
                        case 100:
                            if (value <= 4)
                            {
                                anim.SetBool("red", true);
                            }
                            else
                            {
                                anim.SetBool("gray", true);
                            }
                            break;
                    }
                    break;
                case "voise":
                    // Same rule as music, applied to voiseMAX.
                    switch (charflood_.voiseMAX)
                    {
                        case 0:
                            if (value <= 0)
                            {
                                anim.SetBool("white", true);
                            }
                            else
                            {
                                anim.SetBool("gray", true);
                            }
                            break;
                        case 25:
                            if (value <= 1)
                            {
                                anim.SetBool("blue", true);
                            }
                            else
                            {
                                anim.SetBool("gray", true);
                            }
                            break;
                        case 50:
                            if (value <= 2)
                            {
                                anim.SetBool("green", true);
                            }
                            else
                            {
                                anim.SetBool("gray", true);
                            }
                            break;
                        case 75:
                            if (value <= 3)
                            {
                                anim.SetBool("yelo", true);
                            }
                            else
                            {
                                anim.SetBool("gray", true);
                            }
                            break;
                        case 100:
                            if (value <= 4)
                            {
                                anim.SetBool("red", true);
                            }
                            else
                            {
                                anim.SetBool("gray", true);
                            }
                            break;
                    }
                    break;
                case "maxsize":
                    // Same rule, applied to maxENEMY_UNIT. With 13 (step 0), only the value-0
                    // button is white and the rest are gray.
                    switch (charflood_.maxENEMY_UNIT)
                    {
                        case 13:
                            if (value <= 0)
                            {
                                anim.SetBool("white", true);
                            }
                            else
                            {
                                anim.SetBool("gray", true);
                            }
                            break;
                        case 25:
                            if (value <= 1)
                            {
                                anim.SetBool("blue", true);
                            }
                            else
                            {
                                anim.SetBool("gray", true);
                            }
                            break;
                        case 50:
                            if (value <= 2)
                            {
                                anim.SetBool("green", true);
                            }
                            else
                            {
                                anim.SetBool("gray", true);
                            }
                            break;
                        case 75:
                            if (value <= 3)
                            {
                                anim.SetBool("yelo", true);
                            }
                            else
                            {
                                anim.SetBool("gray", true);
                            }
                            break;
                        case 100:
                            if (value <= 4)
                            {
                                anim.SetBool("red", true);
                            }
                            else
                            {
                                anim.SetBool("gray", true);
                            }
                            break;

                    }
                    break;

            }
        }
	}

    /// <summary>
    /// Applies this button's step. It clears every flag this script uses on all three Animators, so
    /// values 0 to 4 end with exactly one label colour, one labvalue flag and one button colour
    /// set. Other values leave them all cleared.
    /// </summary>
    public void click()
    {
        charflood charflood_ = CONC.GetComponent<charflood>();
        Animator anim = GetComponent<Animator>();

        anim.SetBool("white", false);
        anim.SetBool("blue", false);
        anim.SetBool("green", false);
        anim.SetBool("yelo", false);
        anim.SetBool("red", false);
        anim.SetBool("gray", false);
        labvalue.SetBool("none", false);
        labvalue.SetBool("25p", false);
        labvalue.SetBool("50p", false);
        labvalue.SetBool("75p", false);
        labvalue.SetBool("100p", false);
        labvalue.SetBool("25m", false);
        labvalue.SetBool("50m", false);
        labvalue.SetBool("100m", false);
        labvalue.SetBool("150m", false);
        labvalue.SetBool("200m", false);
        label.SetBool("white", false);
        label.SetBool("blue", false);
        label.SetBool("green", false);
        label.SetBool("yelo", false);
        label.SetBool("red", false);

        // Set before the switch, so even an unmatched type or value triggers the repaint in
        // Update; print logs 5.
        charflood_.revoid = 5;
        print(charflood_.revoid);
        switch (type)
        {
            case "music":
                // value picks the level written to musicMAX: 0, 25, 50, 75 or 100 for values 0 to
                // 4. Start and Update read it back through the inverse table.
                switch (value)
                {
                    case 0:
                        label.SetBool("white", true);
                        labvalue.SetBool("none", true);
                        anim.SetBool("white", true);
                        charflood_.musicMAX = 0;
                        break;
                    case 1:
                        label.SetBool("blue", true);
                        labvalue.SetBool("25p", true);
                        anim.SetBool("blue", true);
                        charflood_.musicMAX = 25;
                        break;
                    case 2:
                        label.SetBool("green", true);
                        labvalue.SetBool("50p", true);
                        anim.SetBool("green", true);
                        charflood_.musicMAX = 50;
                        break;
                    case 3:
                        label.SetBool("yelo", true);
                        labvalue.SetBool("75p", true);
                        anim.SetBool("yelo", true);
                        charflood_.musicMAX = 75;
                        break;
                    case 4:
                        label.SetBool("red", true);
                        labvalue.SetBool("100p", true);
                        anim.SetBool("red", true);
                        charflood_.musicMAX = 100;
                        break;
                }
                break;
            case "voise":
                switch (value)
                {
                    case 0:
                        label.SetBool("white", true);
                        labvalue.SetBool("none", true);
                        anim.SetBool("white", true);
                        charflood_.voiseMAX = 0;
                        break;
                    case 1:
                        label.SetBool("blue", true);
                        labvalue.SetBool("25p", true);
                        anim.SetBool("blue", true);
                        charflood_.voiseMAX = 25;
                        break;
                    case 2:
                        label.SetBool("green", true);
                        labvalue.SetBool("50p", true);
                        anim.SetBool("green", true);
                        charflood_.voiseMAX = 50;
                        break;
                    case 3:
                        label.SetBool("yelo", true);
                        labvalue.SetBool("75p", true);
                        anim.SetBool("yelo", true);
                        charflood_.voiseMAX = 75;
                        break;
                    case 4:
                        label.SetBool("red", true);
                        labvalue.SetBool("100p", true);
                        anim.SetBool("red", true);
                        charflood_.voiseMAX = 100;
                        break;
                }
                break;
            case "maxsize":
                // maxsize writes both caps. Friend and enemy caps match except at step 0, where
                // the enemy cap is 13 and the friend cap is 12.
                switch (value)
                {
                    case 0:
                        label.SetBool("white", true);
                        labvalue.SetBool("25m", true);
                        anim.SetBool("white", true);
                        charflood_.maxENEMY_UNIT = 13;
                        charflood_.maxFREND_UNIT = 12;
                        break;
                    case 1:
                        label.SetBool("blue", true);
                        labvalue.SetBool("50m", true);
                        anim.SetBool("blue", true);
                        charflood_.maxENEMY_UNIT = 25;
                        charflood_.maxFREND_UNIT = 25;
                        break;
                    case 2:
                        label.SetBool("green", true);
                        labvalue.SetBool("100m", true);
                        anim.SetBool("green", true);
                        charflood_.maxENEMY_UNIT = 50;
                        charflood_.maxFREND_UNIT = 50;
                        break;
                    case 3:
                        label.SetBool("yelo", true);
                        labvalue.SetBool("150m", true);
                        anim.SetBool("yelo", true);
                        charflood_.maxENEMY_UNIT = 75;
                        charflood_.maxFREND_UNIT = 75;
                        break;
                    case 4:
                        label.SetBool("red", true);
                        labvalue.SetBool("200m", true);
                        anim.SetBool("red", true);
                        charflood_.maxENEMY_UNIT = 100;
                        charflood_.maxFREND_UNIT = 100;
                        break;

                }
                break;

        }



    }
}
