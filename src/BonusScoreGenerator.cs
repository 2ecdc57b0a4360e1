/*
 * Produces random bonus scores as whole multiples of a fixed denomination within two limits.
 */
using UnityEngine;
using System;

public class BonusScoreGenerator {
    public static readonly int MAX_SCORE_MULTIPLYIER = 625;
    public static readonly int MIN_SCORE_MULTIPLYIER = 75;
    int _lowestBonusDenomination;
    public BonusScoreGenerator(int LowestBonusDenomination){
        _lowestBonusDenomination = LowestBonusDenomination;
    }
    public int GenerateBonusScore(){
        // Integer Random.Range excludes its upper bound: with denomination 10 it picks 8 to 61,
        // giving 80 to 610.
        return UnityEngine.Random.Range((int)Mathf.Ceil((float)MIN_SCORE_MULTIPLYIER/_lowestBonusDenomination), MAX_SCORE_MULTIPLYIER/_lowestBonusDenomination) *_lowestBonusDenomination;
    }
}
