activateAddons [];
activateMod [];
initAmbientLife;
