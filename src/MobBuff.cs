using UnityEngine;

//each of these buffs relates to one ability cast.
interface MobBuff
{
    //called per update, optional action for the mob
    //returns if the buff should be removed
    bool tickBuff(GameObject mob);

    //called when a buff is created, used to immediately do something to the mob relative to the power of the buff
    void applyBuff(GameObject mob, float power);

    //extend the buff, in case it's not meant to stack with itself
    void extendBuff(float dur);

    //called if tickBuff returns true, or if the entity is removed.
    //can be used to, for example, remove active particles related to a buff
    void removeBuff(GameObject mob);

    //returns the name of the buff, printed when damage is dealt
    string getBuffName();
}
