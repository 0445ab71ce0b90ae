/*
 * Each age level's value equals its minimum age. NO_LIMIT is 0.
 */
namespace LightGameSDK.Service.Settings
{
    public enum AgeLevelOfTheGame
    {
        NO_LIMIT = 0,
        AGE_8_AND_ABOVE = 8,
        AGE_12_AND_ABOVE = 12,
        AGE_16_AND_ABOVE = 16
    }
}
