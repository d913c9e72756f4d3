/*
 * Entitas Systems container whose constructors accept a name but ignore it.
 */
using Entitas;

public class Feature : Systems {

    public Feature(string name) {
    }

    public Feature() {
    }
}
