/*
 * Shows a piñata's damage: Start caches the overlay object's tk2dSprite and hides it, then
 * SetDamageLevel either shows a damage overlay or, at the final stage, hides it and replaces this
 * object's own sprite.
 */
using UnityEngine;

public class PinataScript : MonoBehaviour
{
    const uint FINAL_STAGE = 3;
    public GameObject _damageSpriteObj;
    public Sprite _finalStageSprite;
    tk2dSprite _damageSprite;

    void Start ()
    {
        // Levels 1 and 2 use this cached component, so they depend on Start having run first.
        _damageSprite = _damageSpriteObj.GetComponent<tk2dSprite>();
        this.SetDamageLevel(0);
    }

    void Update ()
    {
    }

    public void SetDamageLevel(uint level)
    {
        switch (level)
        {
            case 0:
                _damageSpriteObj.SetActive(false);
                break;
			
            case 1:
                _damageSpriteObj.SetActive(true);
                _damageSprite.SetSprite("pinata_damage_1");
                break;
			
            case 2:
                _damageSpriteObj.SetActive(true);
                _damageSprite.SetSprite("pinata_damage_2");
                break;
			
            // Level 3; any level above 3 matches no case and leaves the display unchanged.
            case FINAL_STAGE:
                _damageSpriteObj.SetActive(false);
                this.GetComponent<SpriteRenderer>().sprite = _finalStageSprite;
			
                break;
        }
    }
}
